/*
 * Declares a sealed, empty plug-in type that carries a fixed identifier attribute.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms;

[ID("{A0987AD4-60B4-4dd8-9B8A-54E44C98E8C7}")]
public sealed class CustomPlugIn : PlugInBase { }

/*
 * Registers the calculated documents main screen as a master-detail plug-in form with the grid
 * form as its master pane.
 */
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main;

/// <summary>
/// The class adds no code, so its behavior comes from these attributes and the base form.
/// </summary>
[ObjectType(SystemObjectTypes.Components)]
[MasterForm(typeof(CalculatedDocumentsGridForm))]
[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
[MainForm]
[IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument")]
[LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "CalculatedDocument32")]
[Caption("Fenvolin_Main_CalculatedDocumentsForm_CalculatedDocuments")]
public class CalculatedDocumentsForm(IExtensibleApplication app) : ObjectPlugInForm(app);

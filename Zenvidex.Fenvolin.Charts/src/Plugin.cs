/*
 * Adds one extra detail view to one specific multi-view form whenever that form loads. Connect
 * subscribes the static handler to the host's form events, and the handler ignores every event
 * except a load of that exact form type.
 */
namespace Zenvidex.Fenvolin.Charts
{
	using System;
	using Zenvidex.Fenvolin.Base;
	using Zenvidex.Fenvolin.Forms;
	using j5wkyNJoEQPLa8Rspw;
	using Runtime.Metadata;

	[IDAttribute("6C006F31-3038-4E10-96B6-F79CF2EB680D")]
	[LangResourceAttribute("Zenvidex.Fenvolin.Charts.Lang.ChartsStrings")]
	public class PlugIn : PlugInBase
	{
		protected override void Connect()
		{
			base.Connect();
			base.ExtForms.EventHandler += new EventHandler<ExtensibleFormsEventArgs>(ExtForms_EventHandler);
		}

		private static void ExtForms_EventHandler(object sender, ExtensibleFormsEventArgs e)
		{
			// Raised by the shell when it creates a form. The form's full type name must match exactly; the cast below throws if that type
			// does not implement IPlugInMultiForm.
			if (e.EventType == ExtensibleFormsEventType.NewForm
				&& e.PlugInForm.GetType().ToString() == StringLookup.jaF3pdf1Vb(1704))
			{
				((IPlugInMultiForm)e.PlugInForm).DetailForms.Add(
					Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554435)).ToString(),
					StringLookup.jaF3pdf1Vb(1772),
					new Guid(StringLookup.jaF3pdf1Vb(1798)));
			}
		}
	}
}

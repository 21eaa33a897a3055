/*
 * Query list form that behaves like QueriesForm but uses QueriesDialogGridForm as its master grid,
 * so the list shows with that grid's reduced command set.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	[ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged | ObjectPlugInFormStyle.MultiArranged)]
	[ObjectType(SystemObjectTypes.Queries)]
    [Caption("Fenvolin_Main_QueriesForm_Queries")]
	[MasterForm(typeof(QueriesDialogGridForm))]
    public class QueriesDialogForm : QueriesForm
	{
		public QueriesDialogForm(IExtensibleApplication app) : base (app) { }
	}
}

/*
 * Records localized text lookups in a list form for as long as the form stays open. OpenForm
 * subscribes to LanguageSupport.OnGetString, and each lookup's event args are appended to _events.
 * GetDataSource wraps that collection once in a CommonCollectionBizObjectList, and
 * InitializeColumns shows three of its properties as columns. Opening a row shows it in
 * ResourceStringRequestsEditForm. CloseForm unsubscribes, and recording stops.
 */
namespace Zenvidex.Fenvolin.Spy;

using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Spy.Lang;
using Zenvidex.Fenvolin.Tools;

[DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
[Caption(nameof(SpyStrings.Fenvolin_Spy_ResourceStringRequests_ResourceStringRequests))]
public class ResourceStringRequests : DataViewForm
{
	/// <summary>
	/// Filled by the event handler in arrival order and never cleared, so it holds every lookup
	/// made since the form was opened.
	/// </summary>
	private Collection<LangSupportEventArgs> _events;
	private CommonCollectionBizObjectList _list;
	public ResourceStringRequests(IExtensibleApplication app) : base(app)
	{
		_events = new Collection<LangSupportEventArgs>();
		// A row opens in this form, which shows the recorded call stack.
		EditFormType = typeof(ResourceStringRequestsEditForm);
	}
	protected override void InitializeColumns(BizObjectList bizObjectList)
	{
		base.InitializeColumns(bizObjectList);
		DataControl.Columns.Add(bizObjectList.PropertyDefs[StringsResourceStringRequests.String]);
		DataControl.Columns.Add(bizObjectList.PropertyDefs[StringsResourceStringRequests.ResourceID]);
		DataControl.Columns.Add(bizObjectList.PropertyDefs[StringsResourceStringRequests.AssemblyQualifiedName]);
	}
	protected override void OpenForm(IPlugInFormParams formParams)
	{
		// Removing first is a no-op when nothing is subscribed, and it keeps a second OpenForm
		// from adding the handler twice, which would record each lookup two times.
		LanguageSupport.OnGetString -= LanguageSupport_OnGetString;
		LanguageSupport.OnGetString += LanguageSupport_OnGetString;
		string conv = (string)(Translate)"\"|[0-9a-fA-F]+|\\'";
		base.OpenForm(formParams);
	}
	private void LanguageSupport_OnGetString(object sender, LangSupportEventArgs e)
	{
		_events.Add(e);
	}
	protected override BizObjectList GetDataSource()
	{
		// Built on the first request only, so later refreshes reuse the same list over the same
		// collection.
		if (_list == null)
		{
			_list = new CommonCollectionBizObjectList(DataApplication, _events);
		}
		return _list;
	}
	public override void CloseForm()
	{
		base.CloseForm();
		// Unsubscribing stops recording once the form has closed, and the event no longer points
		// at this form.
		LanguageSupport.OnGetString -= LanguageSupport_OnGetString;
	}
}

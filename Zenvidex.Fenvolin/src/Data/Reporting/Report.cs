/*
 * Wraps an XtraReport with a numeric id and a name as an immutable IReport. The private
 * constructor means instances come only from Create, which stores the three values as given
 * without checks.
 */
using System.Diagnostics;
using DevExpress.XtraReports.UI;

namespace Zenvidex.Fenvolin.Data.Reporting;

public sealed class Report : IReport
{
	private readonly string _name;
	private readonly long _id;
	private readonly XtraReport _report;

	[DebuggerNonUserCode]
	private Report(long id, string name, XtraReport report)
	{
		_id = id;
		_name = name;
		_report = report;
	}

	public long Id { [DebuggerNonUserCode] get { return _id; } }

	public string Name { [DebuggerNonUserCode] get { return _name; } }

	public XtraReport XtraReport { [DebuggerNonUserCode] get { return _report; } }

	[DebuggerNonUserCode]
	public static IReport Create(long id, string name, XtraReport report)
	{
		return new Report(id, name, report);
	}
}

/*
 * Opens a report for editing with a callback that receives it for saving, or previews it.
 */
using Zenvidex.Fenvolin.Data.Reporting;
using System;

namespace Zenvidex.Fenvolin.Forms.Reporting
{
    public interface IReportDesigner
    {
        void Open(IReport report, Action<IReport> saveHandler);

        void Preview(IReport report);
    }
}

/*
 * Exposes a dual COM interface whose one call takes an Excel application object and reports
 * success.
 */
using System;
using System.Runtime.InteropServices;
namespace Zenvidex.Fenvolin.Reporter
{
    [Guid("097A2863-8E55-4355-9F5E-A2E526B39D09")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IReporter
    {
        [DispId(1282)]
        bool SaveToXml(object excelApplication);
    }
}

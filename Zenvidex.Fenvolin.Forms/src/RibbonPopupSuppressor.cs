/*
 * Replaces the ribbon's right-click handling by subclassing its native window.
 * SetCustomButtonPopups installs the hook and returns a disposable that removes it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class RibbonControlExtensions
    {
        public static IDisposable SetCustomButtonPopups(this RibbonControl ribbon, IFavoritesPopupMenuService popupMenuService) 
            => new RibbonPopupSuppressor(ribbon, popupMenuService);
    }

    internal sealed class RibbonPopupSuppressor : IDisposable
    {
        /// <summary>
        /// Makes Dispose idempotent, so a second call does not touch the window again.
        /// </summary>
        private bool _disposed;
        private NativeWindow? _ribbonWindow;
        private sealed class RibbonWindowHook : NativeWindow
        {
            private readonly RibbonControl _ribbon;
            private readonly IFavoritesPopupMenuService _popupService;
            public RibbonWindowHook(RibbonControl ribbon, IFavoritesPopupMenuService popupService)
            {
                _ribbon = ribbon;
                _popupService = popupService;
                // Reading ribbon.Handle creates the handle if needed, and the hook receives this
                // window's messages from then until ReleaseHandle.
                AssignHandle(ribbon.Handle);
            }
            protected override void WndProc(ref Message m)
            {
                switch (m.Msg)
                {
                    // Message 0x007B is swallowed, so it never reaches the ribbon.
                    case 0x007B:
                        return;
                    case 0x0204:
                        // LParam packs the client point as two 16-bit halves; for example
                        // 0x00320064 gives x = 100 and y = 50.
                        var point = (int)m.LParam;
                        var x = point & 0xFFFF;
                        var y = (point >> 16) & 0xFFFF;
                        var pt = new System.Drawing.Point(x, y);
                        var hitInfo = _ribbon.CalcHitInfo(pt);
                        // The custom menu is shown and the message consumed only when an item was
                        // hit and the service returns a controller; in every other case, the
                        // ribbon handles the click as usual.
                        if (hitInfo.InItem && _popupService != null)
                        {
                            var controller = _popupService.PrepareAndGetPopupMenu(hitInfo.Item);
                            if (controller != null)
                            {
                                var screenPt = _ribbon.PointToScreen(pt);
                                controller.ShowPopup(screenPt);
                                return;
                            }
                        }
                        break;
                }
                base.WndProc(ref m);
            }
        }

        public RibbonPopupSuppressor(RibbonControl ribbonControl, IFavoritesPopupMenuService popupMenuService) 
            => _ribbonWindow = new RibbonWindowHook(ribbonControl, popupMenuService);

        public void Dispose()
        {
            if (_disposed)
                return;
            // ReleaseHandle detaches the hook and gives the window its original message handling
            // back.
            _ribbonWindow?.ReleaseHandle();
            _ribbonWindow = null;
            _disposed = true;
        }
    }
}

/*
 * Behaves exactly as the DevExpress TextEdit, adding no members or behaviour.
 */
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
    public class HexEdit : TextEdit
    {
        public HexEdit()
        {
        }

    }
}

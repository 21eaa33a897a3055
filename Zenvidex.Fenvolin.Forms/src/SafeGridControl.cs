/*
 * Subclasses GridControl so that an ArgumentNullException for parameter node during message 0x000F
 * makes CheckProcessMsg return false instead of crashing; all other exceptions still propagate.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace Zenvidex.Fenvolin.Forms
{
    public class SafeGridControl : GridControl
    {
        protected override bool CheckProcessMsg(ref Message m)
        {
            try
            {
                return base.CheckProcessMsg(ref m);
            }
            catch (ArgumentNullException ex) 
                  when (m.Msg == 0x000F && ex.ParamName == "node")
            {
                return false;
            }
        }
    }
}

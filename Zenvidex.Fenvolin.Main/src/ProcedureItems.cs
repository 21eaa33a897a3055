/*
 * Exposes the macro manager's procedures as a read-only list of ProcedureItem objects. Opening
 * reserves one slot per procedure, each item is created on demand from the manager's entry at the
 * same index, and closing clears the items. Inserting and deleting are refused.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    internal class ProcedureItems : BizObjectList<ProcedureItem>
    {
        private readonly IMacroManager _macrosManager;

        public ProcedureItems(Data.Application app)
        {
            SetCreateParams(app, null);
            _macrosManager = app.MacroSystem.MacrosManager;
        }

        protected override BizObject CreateBizObject(int index)
        {
            // The list index maps directly to the manager index; for example, index 2 wraps
            // _macrosManager[2].
            return new ProcedureItem(this, _macrosManager[index]);
        }

        protected override void OpenInternal()
        {
            // The count is read at open time, so procedures added later appear only after the list
            // is reopened.
            this.AllocateList(_macrosManager.Count);
        }

        protected override void CloseInternal()
        {
            this.ClearItems();
        }

        public override bool CanDelete => false;

        public override bool CanInsert => false;
    }
}

/*
 * A drop-down control for picking a worker (staff member). Choosing opens StaffGridForm; when a
 * division is set, the list is limited to that division's staff.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectType(SystemObjectTypes.Staff)]
    public class WorkerLookupCtrl : LookupEditCtrl
    {
        /// <summary>The division whose staff are listed; -1 lists no division limit.</summary>
        public long DivisionId { get; set; } = -1;

        protected override void InitializeLookup()
        {
            base.InitializeLookup();
            LookupFormType = typeof(StaffGridForm).ToString();
        }

        protected override void PrepareFormParams(IPlugInFormParams formParams)
        {
            base.PrepareFormParams(formParams);
            if (DivisionId > 0)
                formParams[OP.Security.OwnerID].AsLongInt = DivisionId;
        }
    }
}

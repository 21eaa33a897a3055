/*
 * Tree view form that forces three data control settings after the base has applied its own.
 */
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    [DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView)]
    public class SimpleTreeViewForm : DataViewForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SimpleTreeViewForm(IExtensibleApplication app) : base(app)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void OverrideControlSettings()
        {
            base.OverrideControlSettings();

            // Only when settings exist: automatic search and the root node are turned off and
            // group nodes are shown, overriding whatever the base set; a setting the control's
            // settings do not declare is passed over.
            if (DataControlSettings != null)
            {
                DataControlSettings["AutoSearch"]?.AsBoolean = false;
                DataControlSettings["ShowRootNode"]?.AsBoolean = false;
                DataControlSettings["ShowGroupNodes"]?.AsBoolean = true;
            }
        }
    }
}

/*
 * Builds the list of viewers the application offers, minus those whose ids appear in the
 * "OGuidList" form parameter. The filtering runs once, in the constructor. Opening the list
 * allocates one slot per remaining viewer, and CreateBizObject wraps the viewer at each index as a
 * ViewerItem. Closing it clears the items.
 */
using System;
using System.Collections.ObjectModel;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
    class ViewersList : BizObjectList<ViewerItem>
    {
        // Fields
        private IExtensibleApplication _app;
        private Collection<IPlugInViewer> _viewers;

        // Methods
        internal ViewersList(IExtensibleApplication app, IPlugInFormParams formParams)
        {
            _app = app;
            // If app doesn't implement IExtensibleViewers, viewers is null and the loop below
            // throws.
            IExtensibleViewers viewers = app as IExtensibleViewers;
            _viewers = new Collection<IPlugInViewer>();
            // For viewers A, B and C with the list {B}, _viewers ends as {A, C}, with a count of
            // 2.
            Collection<Guid> guids = (Collection<Guid>)formParams["OGuidList"].Value;

            for (int i = 0; i < viewers.Count; i++)
                if (!guids.Contains(viewers[i].Id))
                    _viewers.Add(viewers[i]);

            this.SetCreateParams(app.Application, null);
        }


        protected override BizObject CreateBizObject(int index)
        {
            return new ViewerItem(this, _viewers[index]);
        }

        protected override void OpenInternal()
        {
            // The allocated count equals _viewers.Count, so every index passed to CreateBizObject
            // is in range.
            this.AllocateList(_viewers.Count);
        }

        protected override void CloseInternal()
        {
            this.ClearItems();
        }
    }
}

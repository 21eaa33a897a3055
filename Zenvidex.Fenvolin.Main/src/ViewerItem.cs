/*
 * Wraps one plug-in viewer as a read-only row with its description and its id as text. The default
 * constructor creates the two string properties. The internal constructor then attaches the owning
 * list and the viewer. Values are copied from the viewer only in InitializeInternal, so the viewer
 * must be set before initialization.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    class ViewerItem : BizObject
    {
        // Fields
        private IPlugInViewer _viewer;
        private StringProperty _description;
        private StringProperty _id;

        // Methods
        internal ViewerItem(ViewersList parent, IPlugInViewer viewer)
            : this()
        {
            // Ties the item to the list that creates it.
            this.SetOwner(parent);
            _viewer = viewer;
        }

        /// <summary>
        /// _viewer stays null here, and InitializeInternal dereferences it, so an item made only
        /// this way can't be initialized.
        /// </summary>
        public ViewerItem()
        {
            _description = new StringProperty(this);
            _id = new StringProperty(this);
        }

        protected override void InitializeInternal()
        {
            base.InitializeInternal();
            _description.AsString = _viewer.Description;
            // The id is stored as text, so the grid shows and sorts it as a string, not as a Guid.
            _id.AsString = _viewer.Id.ToString();
        }

        [PropertyAccess(PropertyAccess.None)]
        [Caption("Fenvolin_ExtViewers_Description")]
        public StringProperty Description
        {
            get
            {
                return _description;
            }
        }
        
        [PropertyAccess(PropertyAccess.None)]
        [Caption("Fenvolin_ExtViewers_ViewerId")]
        public StringProperty ViewerId
        {
            get
            {
                return _id;
            }
        }

        internal IPlugInViewer IPlugInViewer
        {
            get
            {
                return _viewer;
            }
        }
    }
}

/*
 * Calculated string property whose value is the file name that the viewer source gives for the
 * owning record. Initialize takes the source from the property definition's datasource parameter
 * and hooks the property event, which answers each value request. Nothing is stored, so Post and
 * reset do nothing and OldValue throws.
 */
using System;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    [ComVisible(false), PropertyDataTypeAttribute(PropertyType.Text),CalculatedAttribute()]
    public class ViewerSourceProperty : CustomProperty
    {
        private IViewerSource _source;

        public ViewerSourceProperty(BizObject owner)
            : base(owner)
        {
        }

        protected override void Initialize()
        {
            base.Initialize();
            _source = (IViewerSource)base.PropertyDef.Params["datasource"].Value;
            base.EventHandler += new EventHandler<PropertyEventArgs>(TreeViewerFieldProperty_EventHandler);
        }

        private void TreeViewerFieldProperty_EventHandler(object sender, PropertyEventArgs e)
        {
            // Answers only value requests, passing the record's index and its owner. Other event
            // types are left unchanged.
            if (e.EventType == PropertyEventType.Asking)
                e.Value = _source.GetFileName(base.Owner.Index, base.Owner.Owner, -1);
        }

        public override PropertyType PropType
        {
            get { return PropertyType.Text; }
        }

        protected override void Post()
        {
        }

        protected override void ResetInternal()
        {
        }

        public override object OldValue
        {
            get
            {
                throw new Exception("This type property don't support the OldValue");
            }
        }
    }
}

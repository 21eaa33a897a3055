/*
 * Registers the built-in viewers with a host that supports viewers: the ActiveX viewers defined in
 * data, plus an image viewer. ImageViewer supplies a fixed id and a translated description, and
 * creates an ImageViewerForm through the host's form factory.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    class BuiltInViewers
    {
        #region 2.06 ActiveX loaded from data
        internal static void RegisterAll(IExtensibleApplication app)
        {
            // A host that does not implement IExtensibleViewers gets no built-in viewers, neither
            // ActiveX nor image.
            if (app is IExtensibleViewers)
            {
                ActiveX.RegisterActiveXs(app);
                (app as IExtensibleViewers).RegisterViewer(new ImageViewer(app));
            }
        }

        #endregion
    }

    class ImageViewer : IPlugInViewer
    {
        System.Guid _id;
        IExtensibleApplication _app;

        internal ImageViewer(IExtensibleApplication app)
        {
            // A constant literal, so the viewer keeps the same id every time it is created.
            _id = new System.Guid("3da0e9c5-91b1-4b5d-b852-e2a646650438");
            _app = app;
        }

        public System.Guid Id
        {
            get { return _id; }
        }

        public string Description
        {
            get { return (string)(Translate)"Image viewer"; }
        }

        public IPlugInViewerForm CreateNewInstance()
        {
            return (_app as IExtensibleForms).GetNewForm(typeof(ImageViewerForm).FullName) as IPlugInViewerForm;
        }
    }
}

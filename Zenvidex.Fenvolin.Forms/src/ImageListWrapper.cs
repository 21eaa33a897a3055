/*
 * Adapts a WinForms ImageList to IExtensibleImageList. The indexer and Count read straight through
 * to its Images, and Refresh runs the action supplied at construction, so the owner decides what
 * refreshing does.
 */
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class ImageListWrapper : IExtensibleImageList
    {
        private readonly ImageList _imageList;
        private readonly System.Action _refreshAction;

        public ImageListWrapper(ImageList imageList, System.Action refreshAction)
        {
            _imageList = imageList;
            _refreshAction = refreshAction;
        }

        #region IExtensibleImageList

        public Image this[int index] { get { return _imageList.Images[index]; } }
        public int Count { get { return _imageList.Images.Count; } }
        public void Refresh() { _refreshAction(); }

        #endregion
    }
}

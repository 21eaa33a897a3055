/*
 * Shows the message folders as a tree grid in which each node's icon is chosen by its FolderType
 * value. RefreshExtImageList appends five folder icons to the image list and records where they
 * landed. InitializeDataControl hooks the tree's select and state image events, which turn each
 * row into one of those indexes through GetImageIndex. A new folder takes the selected row's Id as
 * its ParentId, so it is created under that folder, and MessageFolderEditForm is used to edit
 * folders.
 */
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main {
    [CaptionAttribute("Fenvolin_Main_Messages_Folders")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "MessageFolder")]
    [DataControlStyle(DataControlStyle.TreeView, AllowedDataControlStyle.TreeView)]
    public class MessageFoldersTreeForm : SimpleTreeViewForm
    {

        /// <summary>
        /// Positions of the folder icons in imageList; they stay -1 until RefreshExtImageList
        /// records them, so until then GetImageIndex gives -1 for every folder type.
        /// </summary>
        private int _inboxImageIndex;
        private int _sentItemsImageIndex;
        private int _deletedItemsImageIndex;
        private int _draftsImageIndex;
        private int _usersFolderImageIndex;

        public MessageFoldersTreeForm(IExtensibleApplication app)
            : base(app)
        {
            _inboxImageIndex = -1;
            _sentItemsImageIndex = -1;
            _deletedItemsImageIndex = -1;
            _draftsImageIndex = -1;
            _usersFolderImageIndex = -1;

            ExpandCollapseTreeNodesOnDoubleClick = true;
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            DataControl.Columns.Add(bizObjectList.PropertyDefs["Member"]);
            EditFormType = typeof(MessageFolderEditForm);
        }

        protected override BizObjectList GetDataSource()
        {
            return DataApplication.Messaging.Folders();
        }

        protected override void RefreshExtImageList()
        {
            base.RefreshExtImageList();
            imageList.Images.Add((Image)Forms.CommonResources.Resources["Image1New"]);
            imageList.Images.Add((Image)Forms.CommonResources.Resources["Image2New"]);
            imageList.Images.Add((Image)Forms.CommonResources.Resources["Image3New"]);
            imageList.Images.Add((Image)Forms.CommonResources.Resources["Image4New"]);
            imageList.Images.Add((Image)Forms.CommonResources.Resources["Image5New"]);
            // Counting back from the end works because the five icons were just appended after the
            // base images, and it must follow the order of the Add calls above; with 3 base images
            // the count is 8, so inbox gets 3 and the user folder gets 7.
            _inboxImageIndex = imageList.Images.Count - 5;
            _sentItemsImageIndex = imageList.Images.Count - 4;
            _deletedItemsImageIndex = imageList.Images.Count - 3;
            _draftsImageIndex = imageList.Images.Count - 2;
            _usersFolderImageIndex = imageList.Images.Count - 1;
        }

        protected override void InitializeDataControl()
        {
            base.InitializeDataControl();
            DataControl.Options.ShowIndicator = false;
            // Only a tree control raises these image events; if DataControl is not an
            // ITreeDataControl, no handlers are attached and GetImageIndex is never called.
            var treeCtrl = DataControl as ITreeDataControl;
            if (treeCtrl != null) {
                treeCtrl.GetSelectImage += TreeDataControl_GetSelectImage;
                treeCtrl.GetStateImage += TreeDataControl_GetStateImage;
            }
        }

        protected override BizObject CreateNewItemInstance()
        {
            // The current row is read before the base creates the new item; with no selected row,
            // the new folder keeps whatever ParentId the base creation gave it.
            var parentObj = CurrentItem;
            var obj = base.CreateNewItemInstance();
            if (parentObj != null) {
                obj[PropertyRole.ParentID].AsLongInt = parentObj[PropertyRole.ID].AsLongInt;
            }
            return obj;
        }

        private int GetImageIndex(BizObject obj)
        {
            if (obj == null) {
                return -1;
            }
            // The FolderType text is matched exactly, so a null row or any unlisted value such as
            // "Archive" gives -1.
            switch (((StringListFieldProperty)obj["FolderType"]).FieldValue) {
                case "Inbox":
                    return _inboxImageIndex;
                case "SentItems":
                    return _sentItemsImageIndex;
                case "DeletedItems":
                    return _deletedItemsImageIndex;
                case "Drafts":
                    return _draftsImageIndex;
                case "UsersFolder":
                    return _usersFolderImageIndex;
                default:
                    return -1;
            }
        }

        private void TreeDataControl_GetSelectImage(object sender, DataControlGetSelectImageIndexEventArgs e)
        {
            // Select and state images use the same index, so a folder shows the same icon whether
            // or not it is selected.
            e.ImageIndex = GetImageIndex(e.Row);
        }

        private void TreeDataControl_GetStateImage(object sender, DataControlGetStateImageIndexEventArgs e)
        {
            e.ImageIndex = GetImageIndex(e.Row);
        }

    }

}

/*
 * Shows an image file in a picture box, with a context menu that switches between zoom-to-fit and
 * actual size with scrolling. CanViewFile accepts existing files whose lowercased extension is in
 * a fixed set. OpenFile loads the image and starts in zoom mode. CloseFile shows the error image
 * before disposing the loaded one. DefaultSize reports the image's own size once an image is
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    public partial class ImageViewerForm : BaseForm, IPlugInViewerForm
    {
        static readonly ICollection<string> KnownExtensions = new HashSet<string>() 
        { 
            ".bmp",         // Bitmap 
            ".gif",         // Graphics Interchange Format (CompuServe Inc.) 
            ".jpeg",        // JPEG image 
            ".jpg",         // JPEG image 
            ".tif",         // Tagged Image File Format 
            ".ico",         // Icon image 
            ".png",         // Portable Network Graphics
        };

        Image _image;

        public ImageViewerForm() : base()
        {
            InitializeComponent();
        }

        public ImageViewerForm(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        public bool OpenFile(string fileName, long ownerId)
        {
            // Image.FromFile throws for missing or unreadable files, and the exception reaches the
            // caller, so true is only returned after a successful load.
            _image = Image.FromFile(fileName);
            IntPtr ptr = pictureBox1.Handle; //Bug .NET 2.0: http://msdn.microsoft.com/en-us/library/aa288452.aspx
            pictureBox1.Image = _image;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            stretchToolStripMenuItem.Checked = true;
            return true;
        }

        public void CloseFile()
        {
            // The picture box is given another image first so that it never paints the image
            // disposed below.
            pictureBox1.Image = pictureBox1.ErrorImage;
            _image.Dispose();
            _image = null;
        }

        public bool CanViewFile(string fileName)
        {
            FileInfo info = new FileInfo(fileName);
            // "Photo.JPG" gives ".jpg" after lowercasing and is accepted; ".tiff" is not in the
            // set and is rejected.
            return info.Exists && KnownExtensions.Contains(info.Extension.ToLowerInvariant());
        }

        public System.Drawing.Size DefaultSize
        {
            get 
            {
                if (_image != null)
                {
                    return _image.Size;
                }
                // Before any image is loaded the size is 100 by 100.
                return new System.Drawing.Size(100, 100);
            }
        }

        private void stretchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stretchToolStripMenuItem.Checked = true;
            normalToolStripMenuItem.Checked = false;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.Dock = DockStyle.Fill;
            this.AutoScroll = false;
        }

        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stretchToolStripMenuItem.Checked = false;
            normalToolStripMenuItem.Checked = true;
            // AutoSize with no docking lets the box grow to the image's full size, and AutoScroll
            // on the form adds scroll bars when it is larger.
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.Dock = DockStyle.None;
            this.AutoScroll = true;
        }
    }
}

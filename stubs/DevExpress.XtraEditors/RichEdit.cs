// Stands in for DevExpress (DevExpress.XtraRichEdit): a rich text editor on a RichTextBox whose Document
// works on the box's text and selection.
using System;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : RichTextBox
    {
        public RichEditControl() { Document = new Document(this); }
        public Document Document { get; }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentRange
    {
        public DocumentRange(int start, int length) { Start = start; Length = length; }
        public int Start { get; }
        public int Length { get; }
    }

    public class Document
    {
        private readonly RichTextBox _box;
        internal Document(RichTextBox box) { _box = box; }
        public int Length => _box.TextLength;
        public string Text { get => _box.Text; set => _box.Text = value; }
        public DocumentRange Selection => new DocumentRange(_box.SelectionStart, _box.SelectionLength);
        public string GetText(DocumentRange range) => _box.Text.Substring(range.Start, Math.Min(range.Length, _box.TextLength - range.Start));
        public void Delete(DocumentRange range) { _box.Select(range.Start, range.Length); _box.SelectedText = ""; }
        public void SelectAll() => _box.SelectAll();
    }
}

// Namespaces the client's using directives name without calling anything in them; one marker type each.
namespace DevExpress.XtraRichEdit.Drawing { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Localization { internal static class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Commands { internal static class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Customization { internal static class NamespaceMarker { } }

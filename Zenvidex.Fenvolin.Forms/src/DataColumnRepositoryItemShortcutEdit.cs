/*
 * Supplies a DevExpress text editor that captures a keyboard shortcut instead of free text, plus a
 * repository item that binds it to a data column. RegisterEditor adds the editor under
 * "ShortcutEditor", pairing ShortcutEditor, the repository item, ShortcutInfo and a text painter.
 * ShortcutEditor uses a ShortCutMask as its inner box. That box holds the current Shortcut, turns
 * accepted key presses into it, shows its text and returns it as the edit value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using System.Runtime.InteropServices;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.Skins;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms {
    [ComVisible(false)]
    public class DataColumnRepositoryItemShortcutEdit : RepositoryItemTextEdit, IDataColumnEditor
    {
        private BaseDataColumn _column;
        private EventHandler _valueChanged;
        /// <summary>
        /// Leaves the column null, so Column stays null until Assign copies one from another item
        /// of this type.
        /// </summary>
        public DataColumnRepositoryItemShortcutEdit()
        {
        }

        internal DataColumnRepositoryItemShortcutEdit(BaseDataColumn column)
        {
            this._column = column;
        }

        internal BaseDataColumn Column
        {
            get
            {
                return this._column;
            }
        }

        public override string EditorTypeName
        {
            get
            {
                return "ShortcutEditor";
            }
        }

        event EventHandler IDataColumnEditor.ValueChanged
        {
            add
            {
                if (_valueChanged == null)
                {
                    EditValueChanged += DataColumnTepositoryItemTextEdit_EditValueChanged;
                }
                _valueChanged -= value;  //先删除再添加，这样可以保证只加入一个值
                _valueChanged += value;
            }
            remove
            {
                _valueChanged -= value;
                if (_valueChanged == null)
                {
                    EditValueChanged -= DataColumnTepositoryItemTextEdit_EditValueChanged;
                }
            }
        }

        public override void Assign(RepositoryItem item)
        {
            // base.Assign copies the standard settings. The column is copied by hand only from
            // another item of this type; any other source leaves the current column as it was.
            base.Assign(item);
            if (item is DataColumnRepositoryItemShortcutEdit) {
                this._column = ((DataColumnRepositoryItemShortcutEdit)item)._column;
            }
        }

        private void DataColumnTepositoryItemTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (_valueChanged != null)
            {
                _valueChanged(Column, new EventArgs());
            }
        }

        public static void RegisterEditor()
        {
            DevExpress.XtraEditors.Registrator.EditorClassInfo info = new DevExpress.XtraEditors.Registrator.EditorClassInfo("ShortcutEditor", typeof(ShortcutEditor), typeof(DataColumnRepositoryItemShortcutEdit), typeof(ShortcutInfo), new DevExpress.XtraEditors.Drawing.TextEditPainter(), false);
            // The name check makes repeated calls harmless: only the first call registers, though
            // an info object is still built each time.
            if (!DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.Contains("ShortcutEditor"))
            {
                DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.Add(info);
            }
        }
    }

    public class ShortcutInfo : TextEditViewInfo {
        public ShortcutInfo(RepositoryItem item) : base(item) { }
        /// <summary>
        /// Returning the whole client area lets the inner box fill the editor.
        /// </summary>
        public override Rectangle MaskBoxRect {
            get {
                return ClientRect;
            }
        }
    }

    public class ShortCutMask : TextBoxMaskBox {
        private Shortcut _shortcut;
        public ShortCutMask(TextEdit e) : base(e) {
            this.Shortcut = Shortcut.None;
        }
        public Shortcut Shortcut {
            get { return _shortcut; }
            set { _shortcut = value; UpdateText(); }
        }
        protected unsafe override void WndProc(ref Message msg) {
            const int WM_KEYUP = 0x101;
            // Each key release raises the edit-text-changed notification before normal processing.
            // The owner is therefore told after OnKeyDown has replaced the Shortcut.
            if (msg.Msg == WM_KEYUP) {
                RaiseEditTextChanged(new EventArgs());
            }
            base.WndProc(ref msg);
        }
        public override void SetEditValue(object editValue, string displayText, bool ignoreMask) {
            try {
                // A boxed int or Shortcut becomes the new Shortcut. Any other value, null
                // included, resets it to None, and the finally block calls Update on both paths.
                if (editValue is int || editValue is Shortcut) {
                    this.Shortcut = (Shortcut)editValue;
                    return;
                }
                this.Shortcut = Shortcut.None;
            }
            finally {
                Update();
            }
        }
        public override object GetEditValue() {
            return this.Shortcut;
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            // Only key events accepted by HotKeyEditBox.ShortcutRules become a Shortcut. They are
            // marked handled and the key press is suppressed, so no character is typed into the
            // box.
            if (HotKeyEditBox.ShortcutRules(e)) {
                Shortcut sort = HotKeyEditBox.CreateShortCut(e.KeyCode, e.Alt, e.Control, e.Shift);
                this.Shortcut = sort;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Shows the Shortcut's text by passing message 12 straight to WndProc. LParam points at
        /// the character array, which fixed keeps pinned for the duration of the call.
        /// </summary>
        private unsafe void UpdateText() {
            Message message = new Message();
            message.HWnd = base.Handle;
            message.Msg = 12;
            fixed (char* pstr = (HotKeyEditBox.ShortCutToString(this.Shortcut) + "\0").ToCharArray()) {
                message.LParam = new IntPtr((void*)pstr);
                WndProc(ref message);
            }
        }
    }

    [ComVisible(false)]
    public class ShortcutEditor : TextEdit {
        public override string EditorTypeName {
            get {
                return "ShortcutEditor";
            }
        }

        protected override TextBoxMaskBox CreateMaskBoxInstance() {
            return new ShortCutMask(this);
        }

    }
}

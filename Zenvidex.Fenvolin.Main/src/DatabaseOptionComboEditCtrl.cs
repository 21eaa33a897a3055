/*
 * Shows one database option as a caption, a drop-down of value captions and a description label,
 * all driven by an edit strategy. Initialize must run before Reload or any selection, since it
 * builds the key list and description map from the strategy. Reload pushes the strategy's current
 * value into the controls, and a user selection writes the chosen key back to the strategy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Zenvidex.Fenvolin.Main
{
    public class DatabaseOptionComboEditCtrl : UserControl, IScalingControl
    {
        private IDatabaseOptionEditStrategy _editStrategy;
        private IList<object> _values;
        private IDictionary<object, string> _descriptions;
        /// <summary>
        /// True while Reload sets SelectedIndex, so that the resulting SelectedIndexChanged does
        /// not write the same value back to the strategy.
        /// </summary>
        private bool _lockUpdates;

        private System.ComponentModel.IContainer components;
        private PanelControl panelControl1;
        private ComboBoxEdit valueComboBoxEdit;
        private LabelControl descriptionLabel;
        private LabelControl captionLabel;

        public DatabaseOptionComboEditCtrl()
        {
            InitializeComponent();
            ScaleControl();
        }

        public void Initialize(IDatabaseOptionEditStrategy editStrategy)
        {
            _editStrategy = editStrategy;
            captionLabel.Text = _editStrategy.Caption;

            // Combo items are added by enumerating the same dictionary, so combo index i matches
            // _values[i].
            _values = _editStrategy.Values.Keys.ToList();
            _descriptions =
                _editStrategy.Values.ToDictionary(v => v.Key, v => v.Value.Description);


            valueComboBoxEdit.Properties.Items.Clear();
            foreach (var valueText in _editStrategy.Values.Values)
                valueComboBoxEdit.Properties.Items.Add(valueText.Caption);

            Reload();
        }

        public void Reload()
        {
            try
            {
                _lockUpdates = true;
                object value = _editStrategy.Value;
                // The strategy's current value must be one of its Values keys; an unknown value
                // gives index -1, and the description lookup below has no entry for it.
                valueComboBoxEdit.SelectedIndex = _values.IndexOf(value);
                descriptionLabel.Text = _descriptions[value];
                // Editing rights are checked again on every Reload, and the combo is disabled
                // rather than hidden.
                valueComboBoxEdit.Enabled = _editStrategy.AllowEdit;
            }
            finally
            {
                _lockUpdates = false;
            }
        }

        private void valueComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lockUpdates || valueComboBoxEdit.SelectedIndex < 0)
                return;

            // Maps the combo position back to its key; for example, index 2 picks the third key.
            object value = _values[valueComboBoxEdit.SelectedIndex];
            _editStrategy.Value = value;
            descriptionLabel.Text = _descriptions[value];
        }

        public void ScaleControl()
        {
            this.Dock = DockStyle.Fill;
            Size size = this.GetClientSizeWithScale();
            // Each width leaves 36 units of margin, so a client width of 529 gives controls 493
            // wide.
            captionLabel.SetBoundsWithScale(16, 14, size.Width - 36, 13);
            valueComboBoxEdit.SetBoundsWithScale(15, 34, size.Width - 36, 20);
            descriptionLabel.SetBoundsWithScale(16, 63, size.Width - 36, size.Height - 28);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panelControl1 = new PanelControl();
            valueComboBoxEdit = new ComboBoxEdit();
            descriptionLabel = new LabelControl();
            captionLabel = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(valueComboBoxEdit.Properties)).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = BorderStyles.NoBorder;
            panelControl1.Controls.Add(valueComboBoxEdit);
            panelControl1.Controls.Add(descriptionLabel);
            panelControl1.Controls.Add(captionLabel);
            panelControl1.Dock = DockStyle.Fill;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Margin = new System.Windows.Forms.Padding(1);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(529, 132);
            panelControl1.TabIndex = 0;
            // 
            // valueComboBoxEdit
            // 
            valueComboBoxEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            valueComboBoxEdit.Location = new Point(15, 34);
            valueComboBoxEdit.Margin = new System.Windows.Forms.Padding(1);
            valueComboBoxEdit.Name = "valueComboBoxEdit";
            valueComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            valueComboBoxEdit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            valueComboBoxEdit.Size = new Size(373, 20);
            valueComboBoxEdit.TabIndex = 2;
            valueComboBoxEdit.SelectedIndexChanged += new EventHandler(valueComboBoxEdit_SelectedIndexChanged);
            // 
            // descriptionLabel
            // 
            descriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            descriptionLabel.Appearance.Options.UseTextOptions = true;
            descriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            descriptionLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            descriptionLabel.Location = new Point(16, 63);
            descriptionLabel.Margin = new System.Windows.Forms.Padding(1);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Size = new Size(490, 13);
            descriptionLabel.TabIndex = 1;
            descriptionLabel.Text = "";
            // 
            // captionLabel
            // 
            captionLabel.Location = new Point(16, 14);
            captionLabel.Margin = new System.Windows.Forms.Padding(1);
            captionLabel.Name = "captionLabel";
            captionLabel.Size = new Size(63, 13);
            captionLabel.TabIndex = 0;
            captionLabel.Text = "";
            // 
            // DatabaseOptionComboEditCtrl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(panelControl1);
            Margin = new System.Windows.Forms.Padding(1);
            Name = "DatabaseOptionComboEditCtrl";
            Size = new Size(529, 132);
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(valueComboBoxEdit.Properties)).EndInit();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Pairs the caption shown in the drop-down with the description shown beneath it; both are
    /// translated once, at construction.
    /// </summary>
    public sealed class ValueText
    {
        private readonly string _caption;
        private readonly string _description;


        public ValueText(string caption, string description)
        {
            _caption = (string)(Translate)caption;
            _description = (string)(Translate)description;
        }

        public string Caption => _caption;

        public string Description => _description;
    }
}

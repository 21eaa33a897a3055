/*
 * Shows the owning DataViewForm's custom filter as text, with a check box that toggles whether the
 * filter is applied, a button that edits it in a FilterBuilderDialog and a close button that
 * clears it. The panel keeps a copy of the criteria in _filter, reloads it from the form before
 * each edit, and writes results back to the form's CustomFilter and CustomFilterApplied. Code that
 * changes the check box goes through Checked, which mutes the change handler while it sets the
 * box.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Filtering;
using Zenvidex.Fenvolin.Data;
using DevExpress.Utils;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal partial class FilterPanel : XtraUserControl
    {
        private readonly DataViewForm _form;
        private CriteriaOperator _filter;
        /// <summary>
        /// Gates the check box handler. It starts false, the constructor's check goes through
        /// Checked so it does not write CustomFilterApplied, and every Checked assignment leaves it true.
        /// </summary>
        private bool _raiseCheckedEvent;

        private FilterPanel()
        {
            InitializeComponent();
        }

        public FilterPanel(DataViewForm form)
            :this()
        {
            _form = form;
            Checked = true;

            _filter = _form.CustomFilter;

            // With no custom filter the panel hides itself and keeps the designer's default label
            // text.
            if (ReferenceEquals(_filter, null))
            {
                Hide();
                return;
            }

            Text = _form.CustomFilter.LegacyToString();
        }

        public override string Text
        {
            get
            {
                return _labelFilterExpression.Text;
            }
            set
            {
                _labelFilterExpression.Text = value;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Clears the form's filter before hiding. The panel stays attached and can reappear
            // through ShowFilterDialog.
            _form.CustomFilter = null;
            Hide();
        }

        private void buttonEditFilter_Click(object sender, EventArgs e)
        {
            ShowFilterDialog();
        }

        public void ShowFilterDialog()
        {
            // Reloads from the form so the dialog opens on the current filter, even if it changed
            // since the panel was built.
            _filter = _form.CustomFilter;

            FilterColumnCollection filterColumnCollection = _form.GetFilterColumnCollection();
            FilterColumn defaultFilterColumn = _form.GetFocusedColumn(filterColumnCollection);
            using (FilterBuilderDialog builder = new FilterBuilderDialog(filterColumnCollection, null, null, _filter, defaultFilterColumn, true))
            {
                builder.ApplyingFilter += builder_ApplyingFilter;
                builder.ShowDialog(_form);
            }
        }

        /// <summary>
        /// An empty result from the dialog hides the panel. Otherwise the label shows the new
        /// filter string and the box is checked without writing CustomFilterApplied. The form's
        /// CustomFilter is assigned last in both cases, so a null result clears it there too.
        /// </summary>
        private void builder_ApplyingFilter(object sender, FilterBuilderDialog.ApplyingFilterEventArgs e)
        {
            var builder = (FilterBuilderDialog)sender;
            _filter = builder.Filter;

            if (ReferenceEquals(_filter, null))
            {
                Hide();
            }
            else
            {
                Text = builder.FilterString;
                Checked = true;

                if (!Visible)
                {
                    Show();
                }
            }

            _form.CustomFilter = _filter;
        }

        private void checkFilterEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (_raiseCheckedEvent)
            {
                _form.CustomFilterApplied = Checked;
            }
        }

        public bool Checked
        {
            get
            {
                return _checkFilterEnabled.Checked;
            }
            // Sets the box with the handler muted, so code that syncs the panel to the form's
            // state does not echo the value back to the form.
            set
            {
                _raiseCheckedEvent = false;
                _checkFilterEnabled.Checked = value;
                _raiseCheckedEvent = true;
            }
        }

        /// <summary>
        /// Shows or hides the warning icon, whose tooltip is set up in the designer.
        /// </summary>
        public bool ShowWarning
        {
            get
            {
                return picWarning.Visible;
            }
            set
            {
                picWarning.Visible = value;
            }
        }

        private void ShowWarningTooltip()
        {
            ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs();
            args.IconType = DevExpress.Utils.ToolTipIconType.Warning;
            args.Title = (string)(Translate)"Filter is not effective";
            args.ToolTip = (string)(Translate)(
                "This filter is not currently effective because other filters on the form are also active, possibly with conflicting conditions"
                );
            args.ToolTipLocation = ToolTipLocation.TopRight;
            args.SelectedControl = _buttonEditFilter;
            args.ShowBeak = true;
            args.ToolTipType = ToolTipType.Standard;
            args.Rounded = true;
            args.AutoHide = true;

            toolTipController1.ShowHint(args, _buttonEditFilter);
        }
    }
}

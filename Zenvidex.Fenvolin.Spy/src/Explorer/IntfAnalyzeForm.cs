/*
 * Base of the form explorer's interface views. OpenForm takes the inspected form from the
 * "ParentForm" parameter and its tree node from "intfNode", both set by FormExplorerDialog, and
 * hands them to AnalyzePlugInForm; a view keeps its node by leaving it checked. lbMessage is the
 * hidden notice a view shows in place of its contents. CloseForm runs Closing before the base
 * closes the view.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Spy.Explorer
{
	public class IntfAnalyzeForm : BaseForm
	{
		protected LabelControl lbMessage;

		public IntfAnalyzeForm()
		{
			InitializeComponent();
		}

		public IntfAnalyzeForm(IExtensibleApplication app) : base(app)
		{
			InitializeComponent();
		}

		protected override void OpenForm(IPlugInFormParams formParams)
		{
			base.OpenForm(formParams);
			AnalyzePlugInForm((IPlugInForm)formParams["ParentForm"].Value, (TreeNode)formParams["intfNode"].Value);
		}

		protected virtual void AnalyzePlugInForm(IPlugInForm plugInForm, TreeNode node)
		{
		}

		internal virtual void Closing()
		{
		}

		public override void CloseForm()
		{
			Closing();
			base.CloseForm();
		}

		private void InitializeComponent()
		{
			this.lbMessage = new LabelControl();
			this.SuspendLayout();
			this.lbMessage.Dock = DockStyle.Fill;
			this.lbMessage.Name = "lbMessage";
			this.lbMessage.Visible = false;
			this.Controls.Add(this.lbMessage);
			this.Name = "IntfAnalyzeForm";
			this.ResumeLayout(false);
		}
	}
}

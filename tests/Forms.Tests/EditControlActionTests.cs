using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Application = Zenvidex.Fenvolin.Forms.Application;
using Timer = System.Windows.Forms.Timer;

namespace Forms.Tests
{
	public partial class ShellTests
	{
		// A text edit control bound to the value of a new query parameter.
		static TextEditCtrl BoundTextEdit(out QueryParameters parameters)
		{
			var query = (SqlQuery)SqlQuery.CreateSelectQuery();
			query.Parameters.Add("Name", PropertyType.Text);
			parameters = new QueryParameters(Application.CurrentInstance, query.Parameters);
			parameters.Open();
			var edit = new TextEditCtrl();
			edit.Bind(parameters[0].Value);
			return edit;
		}

		// An edit control's caption action is updated when the application is idle, as the shell's action manager updates
		// every action list: the "edited" mark follows the bound property, which the property's own events do not refresh.
		[Fact]
		public void EditControlMarksItsPropertyEditedWhenTheApplicationIsIdle()
		{
			Assert.NotNull(Main);
			var edit = BoundTextEdit(out var parameters);
			edit.EditMode = EditMode.UnLocked;
			Control edited = edit.Controls.Find("picEdited", true).Single();
			bool before = true, after = false;
			using var host = new Form();
			host.Controls.Add(edit);
			using var timer = new Timer { Interval = 50 };
			int ticks = 0;
			timer.Tick += (s, e) =>
			{
				if (++ticks == 1)
				{
					before = edited.Visible;
					parameters[0].Value.AsString = "abc";
					return;
				}
				after = edited.Visible;
				if (after || ticks > 20)
					host.Close();
			};
			host.Shown += (s, e) => timer.Start();
			host.ShowDialog();
			Assert.False(before);
			Assert.True(after);
		}

		// An edit control disposed with its form no longer follows the property it was bound to.
		[Fact]
		public void DisposedEditControlNoLongerFollowsItsProperty()
		{
			var edit = BoundTextEdit(out var parameters);
			int changes = 0;
			edit.EventHandler += (s, e) => changes += e.EventType == EditCtrlEventType.Changed ? 1 : 0;
			edit.Dispose();
			parameters[0].Value.AsString = "abc";
			Assert.Equal(0, changes);
		}

		// A checked combo box bound to a text property shows the property's checked values and writes the
		// checked values back as text.
		[Fact]
		public void CheckedComboBoxBindsTheCheckedValuesAsText()
		{
			var query = (SqlQuery)SqlQuery.CreateSelectQuery();
			query.Parameters.Add("Kinds", PropertyType.Text).Value = "A";
			var parameters = new QueryParameters(Application.CurrentInstance, query.Parameters);
			parameters.Open();
			var kinds = parameters[0].Value;
			using var form = new Form();
			var edit = new CheckedComboBoxEditCtrl();
			form.Controls.Add(edit);
			form.Show();
			edit.Bind(kinds);
			var editor = (CheckedComboBoxEdit)edit.Controls.Find("checkedComboBoxEdit", true).Single();
			Assert.Equal("A", editor.EditValue);
			editor.EditValue = "A, B";
			Assert.Equal("A, B", kinds.AsString);
		}

		// The cut, copy and paste commands serve a focused text box, rich text box or rich edit control through their
		// handlers.
		[Fact]
		public void ClipboardCommandsServePlainAndRichTextBoxes()
		{
			foreach (var box in new TextBoxBase[] { new System.Windows.Forms.TextBox(), new RichTextBox(), new RichEditControl() })
			{
				box.Text = "abc";
				Assert.True(EditControls.DoSelectAll(box));
				Assert.True(EditControls.CanCopy(box));
				Assert.True(EditControls.CanCut(box));
				box.Dispose();
			}
		}
	}
}

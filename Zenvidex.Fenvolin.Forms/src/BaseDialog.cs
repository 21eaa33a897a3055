/*
 * A base dialog form that lines up its OK, Cancel, Apply and Help buttons along the bottom edge
 * and routes their enabled state and clicks through one subscriber event. Each action's update
 * handler reads a Can property. That property raises an UpdateView event and uses the subscriber's
 * answer only when Processed is set. Clicks raise the matching event, and unless a subscriber
 * leaves Processed false, the default follows: Apply, then setting DialogResult, or Close. Closing
 * the form calls Cancel and drops all subscribers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Controls;
using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// Zusammenfassung für BaseDlg.
	/// </summary>
	public partial class BaseDialog : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Re-entrancy flags, one per button, so a click raised again while its own handling is
		/// still running is ignored.
		/// </summary>
		private bool _clickApplyHandling;
		private bool _clickCancelHandling;
		private bool _clickHelpHandling;
		private bool _clickOkHandling;
		private System.EventHandler<DialogEventArgs> _eventHandler;

		public BaseDialog()
		{
			//
			// Erforderlich für die Windows Forms-Designerunterstützung
			//
			InitializeComponent();

			// The action list must be added to the designer container below, so the container has
			// to exist.
			if (components == null)
			{
				throw new NotSupportedException();
			}

			//Die actnList wird der components-Liste hinzugefügt, weil bestimmte IComponent-Klassen in ihrem
			//Destructor auf andere Komponenten zugreifen und daher vor deren Disposal-Methoden aus dem IContainer
			//selbst entfernt werden müssen (d.h. von dem Disposal ausgeschlossen).
			components.Add(actnList);

			ClipboardActions.AddClipboardSupport(actnList);

			actnApply.Shortcut = Shortcut.CtrlS;
			return;
		}

		public bool ShowOkButton
		{
			get { return actnOK.Visible; }
			// Every visibility change realigns at once, so hidden buttons leave no gap.
			set { actnOK.Visible = value; AlignButtons(); }
		}

		public bool ShowCancelButton
		{
			get { return actnCancel.Visible; }
			set { actnCancel.Visible = value; AlignButtons(); }
		}

		public bool ShowApplyButton
		{
			get { return actnApply.Visible; }
			set { actnApply.Visible = value; AlignButtons(); }
		}

		public bool ShowHelpButton
		{
			get { return actnHelp.Visible; }
			set { actnHelp.Visible = value; AlignButtons(); }
		}


		protected virtual bool CanApply
		{
			get
			{
				// Each Can property raises its own UpdateView event, so one update pass calls a
				// subscriber up to four times. Without a subscriber, or when none sets Processed,
				// the answer is true.
				if (_eventHandler != null)
				{
					DialogEventArgs da = new DialogEventArgs(DialogEventType.UpdateView);
					_eventHandler(this, da);
					if (da.Processed)
						return da.CanApply;
				}
				return true;
			}
		}

		protected virtual bool CanOk
		{
			get
			{
				if (_eventHandler != null)
				{
					DialogEventArgs da = new DialogEventArgs(DialogEventType.UpdateView);
					_eventHandler(this, da);
					if (da.Processed)
						return da.CanOk;
				}
				return true;
			}
		}

		protected virtual bool CanCancel
		{
			get
			{
				if (_eventHandler != null)
				{
					DialogEventArgs da = new DialogEventArgs(DialogEventType.UpdateView);
					_eventHandler(this, da);
					if (da.Processed)
						return da.CanCancel;
				}
				return true;
			}
		}

		protected virtual bool CanHelp
		{
			get
			{
				if (_eventHandler != null)
				{
					DialogEventArgs da = new DialogEventArgs(DialogEventType.UpdateView);
					_eventHandler(this, da);
					if (da.Processed)
						return da.CanHelp;
				}
				// Help differs from the others: it is disabled unless a subscriber enables it.
				return false;
			}
		}

		protected void AlignButtons()
		{
			AlignButtonsAndGetFreeRectangle();
		}

		private Rectangle GetButtonPanelRect()    // returns button panel rect in client area
		{
			// The panel is 1.5 button heights tall and spans the full client width at the bottom,
			// e.g. a 20-pixel button gives a 30-pixel panel.
			int buttonPanelHeight = (int)(btnOK.Height * 1.5);
			return new Rectangle(
				new Point(ClientRectangle.X, ClientRectangle.Height - buttonPanelHeight), 
				new Size(ClientRectangle.Width, buttonPanelHeight));
		}

		private Point GetButtonPanelMargins(Rectangle buttonPanelRect)
		{
			Debug.Assert(buttonPanelRect.Height >= btnOK.Height);
			// The button is centred vertically, and the same gap is used horizontally, e.g. (30 -
			// 20) / 2 = 5 for both X and Y.
			int margin = (buttonPanelRect.Height - btnOK.Height) / 2;
			return new Point(
				(buttonPanelRect.Height - btnOK.Height) / 2, 
				margin);
		}

		protected virtual Rectangle AlignButtonsAndGetFreeRectangle()
		{
			Rectangle buttonPanelRect = GetButtonPanelRect();
			Point buttonMargins = GetButtonPanelMargins(buttonPanelRect);

			// Buttons are placed from the right edge leftwards in this order, so Help ends up
			// rightmost and OK leftmost.
			ButtonBuilder builder = new ButtonBuilder(
				new DevExpress.XtraEditors.SimpleButton[] {
				btnHelp,
				btnApply,
				btnCancel,
				btnOK });
			return builder.AlignButtonsAndGetFreeClientSize(
				buttonPanelRect, 
				buttonMargins);
		}

		private void BaseDlg_Shown(object sender, EventArgs e)
		{
			// Alignment runs once the form is shown and its client size is settled, then the
			// actions are updated so enabled states are set before the first input.
			AlignButtons();
			actnList.Update();
		}

		public event System.EventHandler<DialogEventArgs> EventHandler
		{
			add
			{
				// Removing before adding means a handler subscribed twice is still called only
				// once.
				_eventHandler -= value;
				_eventHandler += value;
			}
			remove
			{
				_eventHandler -= value;
			}
		}

		protected virtual bool Apply()
		{
			return true;
		}

		protected virtual void Cancel()
		{
		}

		public virtual void ClickOk()
		{
			if (_clickOkHandling)
				return;

			try
			{
				_clickOkHandling = true;
				if (_eventHandler != null)
				{
					DialogEventArgs da = new DialogEventArgs(DialogEventType.ClickOk);
					_eventHandler(this, da);
					// A subscriber that does not set Processed vetoes the default OK handling, so
					// nothing is applied and the dialog stays open. With no subscriber, Apply runs
					// directly.
					if (!da.Processed)
						return;
				}
				// DialogResult OK ends a modal dialog, while None keeps it open when Apply reports
				// failure.
				DialogResult = Apply() ? DialogResult.OK : DialogResult.None;
			}
			catch
			{
				// On an exception the dialog is kept open before the exception is passed on.
				DialogResult = DialogResult.None;
				throw;
			}
			finally
			{
				_clickOkHandling = false;
			}
		}

		public virtual void ClickApply()
		{
			if (_clickApplyHandling)
				return;

			try
			{
				_clickApplyHandling = true;
				if (_eventHandler != null)
				{
					DialogEventArgs da = new DialogEventArgs(DialogEventType.ClickApply);
					_eventHandler(this, da);
					if (!da.Processed)
						return;
				}
				Apply();
			}
			finally
			{
				_clickApplyHandling = false;
			}
		}

		public virtual void ClickCancel()
		{
			if (_clickCancelHandling)
				return;

			try
			{
				_clickCancelHandling = true;
				if (_eventHandler != null)
				{
					DialogEventArgs da = new DialogEventArgs(DialogEventType.ClickCancel);
					_eventHandler(this, da);
					if (!da.Processed)
						return;
				}
				DialogResult = DialogResult.None;
				Close();
			}
			finally
			{
				_clickCancelHandling = false;
			}
		}

		public virtual void ClickHelp()
		{
			if (_clickHelpHandling)
				return;

			try
			{
				_clickHelpHandling = true;
				if (_eventHandler != null)
				{
					DialogEventArgs da = new DialogEventArgs(DialogEventType.ClickHelp);
					_eventHandler(this, da);
				}
			}
			finally
			{
				_clickHelpHandling = false;
			}
		}

		protected virtual void BaseDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			// This runs on every close, including after OK, so Cancel overrides must tolerate
			// that. Clearing the handler stops events reaching subscribers after closing.
			Cancel();
			_eventHandler = null;
		}

		private void actnOK_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			ClickOk();
		}

		private void actnOK_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanOk;
		}

		private void actnApply_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			ClickApply();
		}

		private void actnApply_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanApply;
		}

		private void actnCancel_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			ClickCancel();
		}

		private void actnCancel_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanCancel;
		}

		private void actnHelp_ActionExecute(object sender, ActionExecuteEventArgs e)
		{
			ClickHelp();
		}

		private void actnHelp_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			e.Action.Enabled = CanHelp;
		}

		public void Close(DialogResult result)
		{
			// The result is set before Close so the caller of ShowDialog sees it.
			DialogResult = result;
			Close();
		}

		protected virtual void UpdateView()
		{
		}

		private void actnUpdate_ActionUpdate(object sender, ActionUpdateEventArgs e)
		{
			// The extra update action hooks UpdateView into every update pass of the action list.
			UpdateView();
		}

		#region ButtonBuilder

		internal readonly struct ButtonBuilder
		{
			private readonly IEnumerable<DevExpress.XtraEditors.SimpleButton>  _buttonSequence;

			public ButtonBuilder(
				IEnumerable<DevExpress.XtraEditors.SimpleButton>    buttonSequence)
			{
				_buttonSequence = buttonSequence;
			}

			public Rectangle AlignButtonsAndGetFreeClientSize(
				Rectangle   buttonPanelRect,
				Point       buttonMargins)
			{
				// Each visible button shrinks the free rectangle from the right. Example: width
				// 400, buttons 75 wide, X margin 5, all visible: Help at 320 (free 320), Apply at
				// 240, Cancel at 160, OK at 80, and the returned free width is 80.
				Rectangle currentButtonPanelSize = buttonPanelRect;
				foreach (DevExpress.XtraEditors.SimpleButton button in _buttonSequence)
				{
					currentButtonPanelSize = AlignButtonAndGetPrevButtonLeftPos(
						button, 
						currentButtonPanelSize, 
						buttonMargins);
				}

				return currentButtonPanelSize;
			}

			private Rectangle AlignButtonAndGetPrevButtonLeftPos(
				DevExpress.XtraEditors.SimpleButton button,
				Rectangle                           buttonPanelRect,
				Point                               buttonMargins)
			{
				button.Top = buttonPanelRect.Top + buttonMargins.Y;

				// If button is hidden, then paint it outside visible area.
				if (!button.Visible)
				{
					// A hidden button is put at the current right edge without shrinking the
					// rectangle, so the next visible button takes its place.
					button.Left = buttonPanelRect.Right;
					return buttonPanelRect;     // the paint-panel doesn't become smaller.
				}

				button.Left = buttonPanelRect.Right - buttonMargins.X - button.Width;

				return new Rectangle(
					new Point(buttonPanelRect.Left, buttonPanelRect.Top),
					new Size(buttonPanelRect.Width - button.Width - buttonMargins.X, buttonPanelRect.Height));
			}
		}

		#endregion
	}
}

/*
 * A lookup edit field for components. It turns off searching, shows the base's AdvancedDisplayText
 * as its text, and takes its caption from the translation helper.
 */
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Main
{
	[Data.ObjectType(Data.SystemObjectTypes.Components)]
	public class ComponentLookupCtrl : Forms.LookupEditCtrl
	{
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComponentLookupCtrl()
		{
			InitializeComponent();
		}

		protected override bool CanSearch
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
		}

		public override string DisplayText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return AdvancedDisplayText;
			}
		}

		protected override string DynamicCaption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Data.TranslateHelper.GetValue(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(53786));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each SetChildIndex(…, 0) moves a control to the front of the z-order. btnChoose is set
		/// last, so it ends on top, followed by picLock and then picEdited.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(54194);
			this.Size = new System.Drawing.Size(239, 25);
			this.Controls.SetChildIndex(this.picEdited, 0);
			this.Controls.SetChildIndex(this.picLock, 0);
			this.Controls.SetChildIndex(this.btnChoose, 0);
			((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

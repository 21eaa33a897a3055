/*
 * A read-only DevExpress text edit that captures a key combination typed into it and shows it as
 * readable text such as "Control + Shift + 5". OnKeyDown filters each key through ShortcutRules,
 * packs the accepted key and its modifier flags into a Shortcut value, and assigns it through the
 * Shortcut property. The Shortcut setter then refreshes the text via ShortCutToString. ShortcutInt
 * exposes the same value as an int. Keyboard entry raises ShortcutIntChanged, while assigning
 * Shortcut or ShortcutInt in code only updates the text.
 */
#region

using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

#endregion

namespace Zenvidex.Fenvolin.Forms
{
	public class HotKeyEditBox
		: TextEdit
	{
		private Shortcut _shortcut;
		private EventHandler _shortcutIntChanged;

		private IContainer components;

		public HotKeyEditBox()
		{
			InitializeComponent();

			Properties.Appearance.TextOptions.HAlignment
				= HorzAlignment.Center;

			Properties.Appearance.TextOptions.VAlignment
				= VertAlignment.Center;

			// Read-only mode means typed characters never edit the text directly; OnKeyDown sets
			// it through the Shortcut property instead.
			Properties.ReadOnly
				= true;
		}

		public int ShortcutInt
		{
			get { return (int)Shortcut; }
			set { Shortcut = (Shortcut)value; }
		}

		public Shortcut Shortcut
		{
			get { return _shortcut; }
			set
			{
				_shortcut = value;
				UpdateText();
			}
		}

		public static string ShortCutToString(Shortcut shortcut)
		{
			// The modifier bits are the WinForms Keys flags for Shift, Control and Alt, and the
			// low byte holds the key code, so Ctrl+Shift+D5 gives isControl and isShift true and a
			// keyCode of D5.
			var isShift = ( ( int )shortcut & 0x10000 ) > 0;
			var isControl = ( ( int )shortcut & 0x20000 ) > 0;
			var isAlt = ( ( int )shortcut & 0x40000 ) > 0;
			var keyCode = ( Keys )( ( int )shortcut & 0xFF );

			var builder = new StringBuilder();
			// Modifiers are always written in the order Control, Shift, Alt, whatever order they
			// were pressed in.
			if ( isControl ) { builder.Append( Keys.Control.ToString() + " + " ); }
			if ( isShift ) { builder.Append( Keys.Shift.ToString() + " + " ); }
			if ( isAlt ) { builder.Append( Keys.Alt.ToString() + " + " ); }

			var keyName = "";
			// Keys.D0 to Keys.D9 (48 to 57) are named "D0" to "D9", and dropping the first
			// character leaves the digit, so D5 shows as "5".
			if ( ( int )keyCode >= 48 && ( int )keyCode <= 57 )
				keyName = keyCode.ToString().Remove( 0, 1 );
			else
				keyName = keyCode.ToString();

			keyName = keyName.Replace( "D0", "" );
			builder.Append( keyName );

			return builder.ToString();
		}

		public static Shortcut CreateShortCut
			( Keys key, bool alt, bool ctrl, bool shift )
		{
			// The modifier flags are combined with the key code in the same layout that
			// ShortCutToString takes apart.
			var keyCode = Keys.None;
			if ( shift ) { keyCode |= Keys.Shift; }
			if ( ctrl ) { keyCode |= Keys.Control; }
			if ( alt ) { keyCode |= Keys.Alt; }
			keyCode |= key;

			return ( Shortcut )keyCode;
		}

		public static Shortcut CreateShortCut
			( Keys key, Keys modifierKeys )
		{
			return ( Shortcut )( key | modifierKeys );
		}

		private void RaiseShortcutIntChanged()
		{
			if (_shortcutIntChanged != null)
				_shortcutIntChanged(this, EventArgs.Empty);
		}

		public event EventHandler ShortcutIntChanged
		{
			add
			{
				var current = _shortcutIntChanged;
				EventHandler previous;
				do
				{
					previous = current;
					var combined
						= ( EventHandler ) Delegate.Combine( previous, value );

					// The combined delegate is stored only if no other thread has changed the
					// field since it was read; otherwise the loop retries with the newer value.
					current = System.Threading.Interlocked.CompareExchange( ref _shortcutIntChanged, combined, previous );
				}
				while (current != previous);
			}

			remove
			{
				var current = _shortcutIntChanged;
				EventHandler previous;
				do
				{
					previous = current;
					var combined
						= ( EventHandler ) Delegate.Remove( previous, value );

					current = System.Threading.Interlocked.CompareExchange( ref _shortcutIntChanged, combined, previous );
				}
				while (current != previous);
			}
		}

		public static Keys CreateShortcutKeys( Shortcut shortcut )
		{
			return ( Keys )shortcut;
		}

		private void UpdateText()
		{
			Text = ShortCutToString( Shortcut );
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			if (ShortcutRules( e ))
			{
				// Only combinations that ShortcutRules accepts reach this point, and the keystroke
				// is then swallowed.
				var shortcut = CreateShortCut( e.KeyCode, e.Alt, e.Control, e.Shift );

				Shortcut = shortcut;
				e.Handled = true;
				e.SuppressKeyPress = true;

				RaiseShortcutIntChanged();
			}
		}

		/// <summary>
		/// Returns false, and marks the key handled, in two cases: a lone Ctrl, Alt or Shift press,
		/// and an unmodified letter A to Z. Every other key is accepted, including digits or
		/// function keys pressed without modifiers.
		/// </summary>
		internal static bool ShortcutRules( KeyEventArgs e )
		{
			if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;

				return false;
			}

			if (!e.Alt && !e.Control && !e.Shift && ( int )e.KeyCode >= 65 && ( int )e.KeyCode <= 90)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;

				return false;
			}

			return true;
		}

		protected override void OnKeyPress( KeyPressEventArgs e )
		{
			base.OnKeyPress( e );

			// Raised for every key press that reaches this control, on top of the one raised in
			// OnKeyDown for accepted shortcuts.
			RaiseShortcutIntChanged();
		}

		#region Designer Generated Code

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) { components.Dispose(); }

			base.Dispose( disposing );
		}

		private void InitializeComponent() { components = new Container(); }
		#endregion
	}
}

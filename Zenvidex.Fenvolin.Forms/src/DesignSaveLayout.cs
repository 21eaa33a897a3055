/*
 * Keeps a LayoutControl's saved layout in a stream whose first byte is a version number and whose
 * remaining bytes are layout data. ApplyLayout restores the layout from offset 1 onward, and
 * StreamVersion reads or resets the leading byte. In design mode the Stream getter hands out a
 * fresh one-byte stream with the version increased, so each read changes the stored value.
 */
#region

using System.ComponentModel;
using System.IO;
using DevExpress.XtraLayout;

#endregion

namespace Zenvidex.Fenvolin.Forms
{
	public class DesignSaveLayout
		: Component
	{
		private LayoutControl _layoutControl;
		private Stream _stream;
		#region Constructors
		private System.ComponentModel.IContainer components;

		public DesignSaveLayout()
		{
			this.InitializeComponent();
		}

		public DesignSaveLayout( System.ComponentModel.IContainer container )
		{
			container.Add( this );
			this.InitializeComponent();
		}
		#endregion

		[Category("Reference")]
		[Description("LayoutControl")]
		[Localizable(false)]
		[DefaultValue(null)]
		public LayoutControl LayoutControl
		{
			get { return _layoutControl; }
			set { this._layoutControl = value; }
		}

		[Browsable(false)]
		[Localizable(true)]
		[DefaultValue(null)]
		public Stream Stream
		{
			get
			{
				if (base.DesignMode)
				{
					var version = this.StreamVersion;

					version++;
					// The version is a single byte, so 255 wraps to 0; with a stored version of 3,
					// the getter returns a stream holding only the byte 4.
					if (version > 0xFF) { version = 0; }

					var stream
						= new MemoryStream();

					stream.WriteByte( ( byte )version );

					_stream = stream;
					return stream;
				}

				return _stream;
			}

			set
			{
				_stream = value;
			}
		}

		[Localizable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int StreamVersion
		{
			get
			{
				var version = 0;

				if (_stream != null)
				{
					_stream.Position = 0;
					// ReadByte returns -1 on an empty stream, and a successful read leaves
					// Position at 1.
					version = _stream.ReadByte();
				}

				return version;
			}

			set
			{
				// Setting the version replaces the whole stream and discards any layout bytes.
				var stream = new MemoryStream();
				stream.WriteByte( ( byte )value );

				_stream = stream;
			}
		}

		public void ApplyLayout()
		{
			// A one-byte stream carries a version but no layout, so there is nothing to restore.
			if (_stream != null && LayoutControl != null && _stream.Length != 1)
			{
				_stream.Position = 1;
				LayoutControl.RestoreLayoutFromStream( _stream );
			}
		}

		private bool ShouldSerializeLayoutControl()
		{
			return _layoutControl != null;
		}

		private bool ShouldSerializeStream()
		{
			return LayoutControl != null;
		}

		private bool ShouldSerializeStreamVersion()
		{
			return false;
		}

		#region Component Designer generated code

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) { components.Dispose(); }

			base.Dispose( disposing );
		}

		private void InitializeComponent() { components = new System.ComponentModel.Container(); }
		#endregion
	}
}

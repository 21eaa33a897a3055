/*
 * Keeps one stream whose first byte is a layout version and whose remaining bytes are layout data,
 * for subclasses to restore at runtime. In design mode every read of Stream bumps the version and
 * hands out a fresh one-byte stream, so whatever the caller writes next lands after that byte. At
 * runtime Stream simply returns the stored stream. Only Stream is serialized, and the version
 * travels inside it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPivotGrid;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using DevExpress.Utils.Serializing;

namespace Zenvidex.Fenvolin.Forms
{
	public class DesignSaveBase : Component
	{
		private Stream gc;

		private IContainer components;

		[DefaultValue(null)]
		[Localizable(true)]
		[Browsable(false)]
		public Stream Stream
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (DesignMode)
				{
					int version = StreamVersion;
					version++;
					// The version wraps within one byte: a stored 4 gives 5, and a stored 255
					// gives 256, which becomes 0; with no stream the version is 0, which gives 1.
					if (version > 255)
					{
						version = 0;
					}
					MemoryStream memoryStream = new MemoryStream();
					memoryStream.WriteByte((byte)version);
					// Replaces the stored stream, so any earlier layout is dropped; WriteByte
					// leaves the position at 1, ready for layout data.
					StreamValue = memoryStream;
					return memoryStream;
				}

				return StreamValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StreamValue = value;
			}
		}

		protected Stream StreamValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return gc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				gc = value;
			}
		}

		[Localizable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int StreamVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int result = 0;
				if (StreamValue != null)
				{
					// Rewinds before reading, which leaves the position at 1 afterwards; a null
					// stream reports version 0.
					StreamValue.Position = 0L;
					result = StreamValue.ReadByte();
				}

				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Setting the version discards any stored layout and leaves a stream holding only
				// that byte.
				MemoryStream memoryStream = new MemoryStream();
				memoryStream.WriteByte((byte)value);
				StreamValue = memoryStream;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignSaveBase()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DesignSaveBase(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeStream()
		{
			return true;
		}

		/// <summary>
		/// The version is never written on its own because it is already the first byte of the
		/// serialized Stream.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeStreamVersion()
		{
			return false;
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}

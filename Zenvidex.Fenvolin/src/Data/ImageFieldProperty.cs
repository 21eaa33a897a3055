/*
 * Stores an image or icon as bytes in the blob field and keeps decoded Image and Icon objects as a
 * cache. InternalSetValue turns an Image, an Icon or an already encoded byte array into bytes,
 * hands them to the base class, and then clears and rebuilds the cache. AsImage and AsIcon rebuild
 * the cache on demand from AsByteArray, and ResetInternal drops it along with the stored bytes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
	[AllowFiltering(false)]
	[PropertyDataType(PropertyType.Binary)]
	[PropertyDefType(typeof(BlobFieldPropertyDef))]
	[ComVisible(false)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
	public class ImageFieldProperty : BlobFieldProperty
	{
		Image _image;
		System.Drawing.Icon _icon;

		public ImageFieldProperty(BizObject item) : base(item) { }

		protected override void InternalSetValue(object value)
        {
			if (value == null || value == DBNull.Value)
			{
				base.InternalSetValue(null);
				return;
			}

			byte[] bytes;
			Type itemType;
			itemType = value.GetType();

			// Any Image subclass, such as Bitmap, is accepted and saved in its own RawFormat, or as
			// PNG when it was made in memory, whose format has no encoder; an icon must be exactly
			// of type Icon.
			if (typeof(Image).IsAssignableFrom(itemType))
			{
				Image objectImage2;
				objectImage2 = (Image)value;
				using (Stream serializeStream = new MemoryStream())
				{
					objectImage2.Save(serializeStream, ImageFormat.MemoryBmp.Equals(objectImage2.RawFormat) ? ImageFormat.Png : objectImage2.RawFormat);
					bytes = new byte[serializeStream.Length];
					serializeStream.Seek(0, SeekOrigin.Begin);
					serializeStream.Read(bytes, 0, bytes.Length);
				}
			}
			else
				if (itemType == typeof(System.Drawing.Icon))
				{
					System.Drawing.Icon objIcon;
					objIcon = (System.Drawing.Icon)value;
					using (Stream serializeStream = new MemoryStream())
					{
						objIcon.Save(serializeStream);
						bytes = new byte[serializeStream.Length];
						serializeStream.Seek(0, SeekOrigin.Begin);
						serializeStream.Read(bytes, 0, bytes.Length);
					}
				}
				else
					if (itemType == typeof(byte[]))
					{
						// Raw bytes are kept as given once they decode as an Image or, failing
						// that, as an Icon; if both fail, the Icon error becomes the inner
						// exception.
						bytes = (byte[])value;

						// Verify the serilalizable data is really what it says it is (an Image or an Icon)
						try
						{
							using (MemoryStream img = new MemoryStream(bytes))
							{
								using (Image.FromStream(img))
								{
								}
							}
						}
						catch (Exception)
						{
							try
							{
								using (MemoryStream ico = new MemoryStream(bytes))
								{
									using (new System.Drawing.Icon(ico))
									{
									}
								}
							}
							catch (Exception ex)
							{
								throw new NotSupportedException(Translate.Prompt(0673 /*To set a media object please provide one of the following: Icon, Image or byte array containing the image/icon bytes.*/), ex);
							}
						}

					}
					else
						throw new NotSupportedException(Translate.Prompt(0673 /*To set a media object please provide one of the following: Icon, Image or byte array containing the image/icon bytes.*/));

			// The finally block clears and rebuilds the cache even when the base setter throws, so
			// the image cached for the previous value is not kept.
			try
			{
				base.InternalSetValue(bytes);
			}
			finally
			{
				// Invalidate the current values
				_image = null;
				_icon = null;
				CheckImage(bytes);
			}

        }

		/// <summary>
		/// Decodes only when neither form is cached and bytes are present, so decoding happens once
		/// per value.
		/// </summary>
		private void CheckImage(byte[] bytes)
		{
			// Verify if the media object is cached
			if (_image != null || _icon != null || bytes == null)
				return;

			using (MemoryStream img = new MemoryStream(bytes))
			{
				try
				{
					// GDI+ reads an image from its stream for as long as the image lives, so the
					// cached image gets a stream of its own that is never closed.
					_image = Image.FromStream(new MemoryStream(bytes));
				}
				catch (Exception)
				{
					_icon = new System.Drawing.Icon(img);
				}

				// Whichever form decoded, the other is derived from it: an icon gives a bitmap,
				// and an image gives an icon through Converter.ToIcon.
				if (_icon != null)
				{
					_image = _icon.ToBitmap();
				}
				else
					if (_image != null)
					{
						using (Bitmap bitmap = new Bitmap(_image))
						{
							_icon = Converter.ToIcon(bitmap);
						}
					}
			}
		}

		public Image AsImage
		{
			get
			{
				if (IsNull) return null;
				CheckImage(AsByteArray);
				return _image;
			}
			set
			{
				Value = value;
			}
		}

		public System.Drawing.Icon AsIcon
		{
			get
			{
				if (IsNull) return null;
				CheckImage(AsByteArray);
				return _icon;
			}
			set
			{
				Value = value;
			}
		}

		protected override void ResetInternal()
		{
			_image = null;
			_icon = null;
			base.ResetInternal();
		}
	}
}

/*
 * Base class for binary field properties that can load their content on demand. When the property
 * definition sets UseSingleQuery, the content is fetched through a separate DataObject query on
 * first read and converted by the subclass's PrepareSingleValue. The result is held only weakly,
 * so it can be reclaimed and fetched again later, while a known null is remembered by a flag.
 * Content moves to and from streams and files through AsByteArray and DirectValue, and each file
 * operation raises events on PropertyEventHandler before and after it runs.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    [PropertyDefType(typeof(BlobFieldPropertyDef))]
    [AllowFiltering(false)]
    [ComVisible(false)]
    [PropertyDataType(PropertyType.Binary)]
    public abstract class BaseBlobFieldProperty : FieldProperty, IBlobProperty
    {
        /// <summary>
        /// Weak cache of the fetched content; once the target is collected, the content counts as
        /// not cached.
        /// </summary>
        private WeakReference _cacheRef;

        /// <summary>
        /// True when the fetch returned null, because a WeakReference cannot record a null result.
        /// </summary>
        private bool _cachedIsNull;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseBlobFieldProperty(BizObject item) : base(item)
        {
        }

        protected object CachedValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns null both for a cached null and when nothing is cached; callers that
                // must tell these apart check CachedValueAssigned.
                if (this.CachedValueAssigned)
                {
                    if (this._cachedIsNull)
                    {
                        return null;
                    }

                    return this._cacheRef.Target;
                }

                return null;
            }
        }

        protected bool CachedValueAssigned
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: after a fetch of null, the flag alone makes this true; after a non-null
                // fetch, it stays true only until the garbage collector reclaims the target.
                return this._cachedIsNull || this._cacheRef != null && this._cacheRef.IsAlive;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ResetCachedValue()
        {
            this._cachedIsNull = false;
            this._cacheRef = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ResetInternal()
        {
            // Reset drops the cache, so the next read issues a new query.
            this.ResetCachedValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object GetSingleValue()
        {
            // New items have no stored row to query, so nothing is fetched and the cache stays
            // empty.
            if (!this.CachedValueAssigned && !this.DataObject.IsNewItem)
            {
                try
                {
                    // The raw query result is converted by the subclass before it is cached.
                    object value = this.PrepareSingleValue(this.DataObject.GetSingleValue(this));
                    if (value != null)
                    {
                        this._cachedIsNull = false;
                        this._cacheRef = new WeakReference(value);
                    }
                    else
                    {
                        this._cachedIsNull = true;
                        this._cacheRef = null;
                    }
                }
                finally
                {
                    // If the fetch or conversion threw, or the new target was already collected,
                    // the cache is cleared so that the next read tries again.
                    if (!this.CachedValueAssigned)
                    {
                        this.ResetCachedValue();
                    }
                }
            }

            return this.CachedValue;
        }

        public override object OldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // In single-query mode the old value comes from the lazy fetch instead of the base
                // field.
                if (this.UseSingleQuery)
                {
                    return this.GetSingleValue();
                }

                return base.OldValue;
            }
        }

        public override bool IsNull
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // For an unmodified row in single-query mode, nullness is read from a separate
                // flag column named by IsNullFieldName, so the content itself is not fetched;
                // after a change, the base check applies.
                if (this.DataRow != null && this.UseSingleQuery && !this.Modified)
                {
                    return Converter.ToBoolean(this.GetDataRowValue(this.BlobFieldPropertyDef.IsNullFieldName));
                }

                return base.IsNull;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SaveToStream(Stream stream)
        {
            if (stream == null)
            {
                // The translated text is passed as the exception's parameter name.
                throw new ArgumentNullException(Translator.Translate(65430));
            }

            byte[] asByteArray = this.AsByteArray;
            // Null content writes nothing and skips the flush.
            if (asByteArray != null)
            {
                stream.Write(asByteArray, 0, asByteArray.Length);
                stream.Flush();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadFromStream(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(Translator.Translate(65430));
            }

            // The buffer is sized from stream.Length, so the stream must support Length, and the
            // read starts at the stream's current position. Only the bytes returned by this one
            // Read call are kept. Zero bytes give an empty array, a full read reuses the buffer,
            // and a shorter count copies the first bytesRead bytes, for example 100 bytes of a 400-byte
            // buffer.
            byte[] buffer = new byte[stream.Length];
            int bytesRead = stream.Read(buffer, 0, buffer.Length);
            byte[] directValue;
            if (bytesRead == 0)
            {
                directValue = new byte[0];
            }
            else if (bytesRead == buffer.Length)
            {
                directValue = buffer;
            }
            else
            {
                directValue = new ArraySegment<byte>(buffer, 0, bytesRead).ToArray();
            }

            // The result replaces the content through DirectValue.
            this.DirectValue = directValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToFile(string fileName)
        {
            // The saving event fires before any folder or file is touched.
            this.NotifySavingToFile(fileName);
            DirectoryInfo directoryInfo = new FileInfo(fileName).Directory;
            DirectoryInfo targetFolder = new DirectoryInfo(directoryInfo.FullName);
            // A missing target folder is created, together with any missing parent folders.
            if (!targetFolder.Exists)
            {
                targetFolder.Create();
            }
            // FileMode.Create overwrites an existing file.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                this.SaveToStream(fileStream);
            }

            // Raised only when the write finished without an exception.
            this.NotifySavedToFile(fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFromFile(string fileName)
        {
            this.NotifyLoadingFromFile(fileName);
            // FileMode.Open requires the file to exist already.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                this.LoadFromStream(fileStream);
            }

            this.NotifyLoadedFromFile(fileName);
        }

        /// <summary>
        /// Each of the four notify methods raises PropertyEventHandler with its event type and the
        /// file name, and does nothing when no handler is attached; subclasses may override them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void NotifyLoadingFromFile(string fileName)
        {
            if (this.PropertyEventHandler != null)
            {
                PropertyEventArgs e = new PropertyEventArgs(PropertyEventType.LoadingFromFile)
                {
                    FileName = fileName
                };
                this.PropertyEventHandler(this, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void NotifyLoadedFromFile(string fileName)
        {
            if (this.PropertyEventHandler != null)
            {
                PropertyEventArgs e = new PropertyEventArgs(PropertyEventType.LoadedFromFile)
                {
                    FileName = fileName
                };
                this.PropertyEventHandler(this, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void NotifySavingToFile(string fileName)
        {
            if (this.PropertyEventHandler != null)
            {
                PropertyEventArgs e = new PropertyEventArgs(PropertyEventType.SavingToFile)
                {
                    FileName = fileName
                };
                this.PropertyEventHandler(this, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void NotifySavedToFile(string fileName)
        {
            if (this.PropertyEventHandler != null)
            {
                PropertyEventArgs e = new PropertyEventArgs(PropertyEventType.SavedToFile)
                {
                    FileName = fileName
                };
                this.PropertyEventHandler(this, e);
            }
        }

        protected internal override object BindingValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.UseSingleQuery)
                {
                    // Binding gets null in single-query mode, so showing the property in a bound
                    // control never starts the fetch.
                    return null;
                }
                return base.BindingValue;
            }
        }

        protected BlobFieldPropertyDef BlobFieldPropertyDef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cast expects a BlobFieldPropertyDef, the definition type that the
                // PropertyDefType attribute declares.
                return (BlobFieldPropertyDef)this.PropertyDef;
            }
        }

        public override PropertyType PropType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyType.Binary;
            }
        }

        protected bool UseSingleQuery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.BlobFieldPropertyDef.UseSingleQuery;
            }
        }

        /// <summary>
        /// Receives the raw single-query result, which may be null; whatever it returns is what
        /// OldValue yields.
        /// </summary>
        protected abstract object PrepareSingleValue(object value);

        /// <summary>
        /// Byte view of the content; SaveToStream writes exactly this array.
        /// </summary>
        public abstract byte[] AsByteArray { get; set; }

    }
}

/*
 * Computes, on every read, how a file record relates to the same-named file in its store's working
 * folder, and exposes the result as a read-only Actuality value. InternalGetValue does all the
 * work. AsString turns that result into translated text, and the numeric accessors and OldValue
 * repeat the same live computation. Nothing is stored, so reset and post have nothing to do, and
 * every setter throws NotSupportedException.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
    [ComVisible(false)]
    [AllowFiltering(false)]
    [PropertyDefType(typeof(CustomPropertyDef))]
    [PropertyDataType(PropertyType.Text)]
    [Calculated]
    public class ActualityProperty : CustomProperty, IActualityProperty, IProperty
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActualityProperty(BizObject owner) : base(owner)
        {
        }

        protected internal override object BindingValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Bound controls receive the translated text rather than the numeric Actuality.
                return AsString;
            }
        }

        public override string AsString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Validate();
                // Any value outside the six handled cases yields null text.
                switch ((Actuality) this.InternalGetValue())
                {
                    case Actuality.NotChanged:
                        return Translator.Translate(65026);
                    
                    case Actuality.LatestVersionOnArchive:
                        return Translator.Translate(65084);
                    
                    case Actuality.LatestVersionOnDisk:
                        return Translator.Translate(65166);
                    
                    case Actuality.MissedOnArchive:
                        return Translator.Translate(65242);
                    
                    case Actuality.MissedOnDisk:
                        return Translator.Translate(65310);
                    
                    case Actuality.Processing:
                        return Translator.Translate(65372);
                    
                    default:
                        return null;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                throw new NotSupportedException();
            }
        }

        public Actuality AsActuality
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Actuality) this.InternalGetValue();
            }
        }

        /// <summary>
        /// The checks run in a fixed order. A blank name stops at NotChanged. A missing disk file
        /// is judged only by who holds the lock. Only an existing disk file reaches the
        /// archive-state checks and then the size and time comparison. Example: a disk file of 2048
        /// bytes against a stored size of 1024 with matching times is not NotChanged; because the
        /// disk time is not later, the result is LatestVersionOnArchive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override object InternalGetValue()
        {
            // Only owners that implement IFile are supported; any other owner throws.
            if (!(this.Owner is IFile file))
            {
                throw new NotSupportedException();
            }

            if (string.IsNullOrWhiteSpace(file.Name.AsString))
            {
                return Actuality.NotChanged;
            }

            // The owner's owner must be an IFileStore; its WorkingFolder is joined with the file
            // name to locate the disk copy.
            FileInfo fileInfo = new FileInfo(Path.Combine(((IFileStore) this.Owner.Owner).WorkingFolder, file.Name
                .AsString));

            if (!fileInfo.Exists)
            {
                // When the current user holds the lock, the disk copy is expected, so its absence
                // is reported as MissedOnDisk; otherwise the archive copy is treated as the
                // newest.
                if (file.LockerID.AsLongInt == this.Owner.Application.CurrentUserId)
                {
                    return Actuality.MissedOnDisk;
                }

                return Actuality.LatestVersionOnArchive;
            }

            if (file.ExternalState == ExternalFileState.NotFound)
            {
                return Actuality.MissedOnArchive;
            }

            if (file.ExternalState == ExternalFileState.Processing)
            {
                return Actuality.Processing;
            }

            DateTime d = fileInfo.LastWriteTime.NoMilliseconds();
            // NotChanged needs both size and time to agree; the disk time has its milliseconds
            // removed before the comparison.
            if (fileInfo.Length == file.FileSize.AsLongInt && d.EqualsWithoutMilliseconds(file.FileDate.AsDateTime))
            {
                return Actuality.NotChanged;
            }

            // A later disk time marks the disk copy as newer; an equal or earlier time falls back
            // to LatestVersionOnArchive.
            return d > file.FileDate.AsDateTime ? Actuality.LatestVersionOnDisk : Actuality.LatestVersionOnArchive;
        }

        public override short AsSmallInt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Narrowed from the enum's integer value.
                return (short) ((int) this.AsActuality);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                throw new NotSupportedException();
            }
        }

        public override int AsInteger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) this.AsActuality;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                throw new NotSupportedException();
            }
        }

        public override long AsLongInt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (int) this.AsActuality;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Nothing is cached, so there is nothing to reset or post.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ResetInternal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Post()
        {
        }

        public override PropertyType PropType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PropertyType.Integer;
            }
        }

        public override object OldValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Recomputed like the current value, so it reflects the disk at the moment of
                // reading, not an earlier saved state.
                return this.InternalGetValue();
            }
        }
    }
}

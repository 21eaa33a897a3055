/*
 * Describes the ObjectFiles view as sixteen typed columns created by AddColumn in the constructor
 * and held in readonly fields. In constructor order they fall into three groups: the file's own
 * columns, three lock columns and four link-type columns. Each group has its own Identifier, so
 * one row carries the file, its locker and its link type together.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Views
{
    /// <summary>
    /// ViewId binds this class to the ObjectFiles entry of QB.Views.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [global::Zenvidex.Fenvolin.Data.ViewId(global::Zenvidex.Fenvolin.QB.Views.ObjectFiles)]
    public sealed class ObjectFiles : ViewBase
    {
        /// <summary>
        /// owner and alias go unchanged to the ViewBase constructor, which runs before any
        /// AddColumn call below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
        public ObjectFiles(SelectQueryBase owner, string @alias): base(owner, @alias)
        {
            id = AddColumn("ID", PropertyType.Identifier);
            ownerId = AddColumn("OwnerID", PropertyType.Identifier);
            name = AddColumn("Name", PropertyType.Text);
            fileDate = AddColumn("FileDate", PropertyType.DateTime);
            // FileSize and FileAttributes are both registered as Integer.
            fileSize = AddColumn("FileSize", PropertyType.Integer);
            fileAttributes = AddColumn("FileAttributes", PropertyType.Integer);
            // FileData is the only column of PropertyType.Binary among these views, while FilePath
            // beside it is Text.
            fileData = AddColumn("FileData", PropertyType.Binary);
            filePath = AddColumn("FilePath", PropertyType.Text);
            // IsActive is the only Boolean column here.
            isActive = AddColumn("IsActive", PropertyType.Boolean);
            // The lock columns begin here: LockerID is an Identifier, LockerName is Text and
            // LockDate is DateTime.
            lockerId = AddColumn("LockerID", PropertyType.Identifier);
            lockerName = AddColumn("LockerName", PropertyType.Text);
            lockDate = AddColumn("LockDate", PropertyType.DateTime);
            // The link-type columns begin here; LinkTypeID is an Identifier, while LinkTypeUID is
            // Text, as UID is in Messages.
            linkTypeId = AddColumn("LinkTypeID", PropertyType.Identifier);
            linkTypeNotation = AddColumn("LinkTypeNotation", PropertyType.Text);
            linkTypeComment = AddColumn("LinkTypeComment", PropertyType.Text);
            linkTypeUid = AddColumn("LinkTypeUID", PropertyType.Text);
        }

        /// <summary>
        /// Each field below is assigned once in the constructor and only read afterwards through
        /// its property.
        /// </summary>
        private readonly SourceColumn id;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn ID => id;

        private readonly SourceColumn ownerId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn OwnerID => ownerId;

        private readonly SourceColumn name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn Name => name;

        private readonly SourceColumn fileDate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn FileDate => fileDate;

        private readonly SourceColumn fileSize;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn FileSize => fileSize;

        private readonly SourceColumn fileAttributes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn FileAttributes => fileAttributes;

        private readonly SourceColumn fileData;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn FileData => fileData;

        private readonly SourceColumn filePath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn FilePath => filePath;

        private readonly SourceColumn isActive;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn IsActive => isActive;

        private readonly SourceColumn lockerId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn LockerID => lockerId;

        private readonly SourceColumn lockerName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn LockerName => lockerName;

        private readonly SourceColumn lockDate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn LockDate => lockDate;

        private readonly SourceColumn linkTypeId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn LinkTypeID => linkTypeId;

        private readonly SourceColumn linkTypeNotation;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn LinkTypeNotation => linkTypeNotation;

        private readonly SourceColumn linkTypeComment;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn LinkTypeComment => linkTypeComment;

        private readonly SourceColumn linkTypeUid;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SourceColumn LinkTypeUID => linkTypeUid;
    }
}

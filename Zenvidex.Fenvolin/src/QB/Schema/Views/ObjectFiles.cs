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
    [global::Zenvidex.Fenvolin.QB.ViewId(global::Zenvidex.Fenvolin.QB.Views.ObjectFiles)]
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

        public SourceColumn ID { [MethodImpl(MethodImplOptions.NoInlining)] get => id; }

        private readonly SourceColumn ownerId;

        public SourceColumn OwnerID { [MethodImpl(MethodImplOptions.NoInlining)] get => ownerId; }

        private readonly SourceColumn name;

        public SourceColumn Name { [MethodImpl(MethodImplOptions.NoInlining)] get => name; }

        private readonly SourceColumn fileDate;

        public SourceColumn FileDate { [MethodImpl(MethodImplOptions.NoInlining)] get => fileDate; }

        private readonly SourceColumn fileSize;

        public SourceColumn FileSize { [MethodImpl(MethodImplOptions.NoInlining)] get => fileSize; }

        private readonly SourceColumn fileAttributes;

        public SourceColumn FileAttributes { [MethodImpl(MethodImplOptions.NoInlining)] get => fileAttributes; }

        private readonly SourceColumn fileData;

        public SourceColumn FileData { [MethodImpl(MethodImplOptions.NoInlining)] get => fileData; }

        private readonly SourceColumn filePath;

        public SourceColumn FilePath { [MethodImpl(MethodImplOptions.NoInlining)] get => filePath; }

        private readonly SourceColumn isActive;

        public SourceColumn IsActive { [MethodImpl(MethodImplOptions.NoInlining)] get => isActive; }

        private readonly SourceColumn lockerId;

        public SourceColumn LockerID { [MethodImpl(MethodImplOptions.NoInlining)] get => lockerId; }

        private readonly SourceColumn lockerName;

        public SourceColumn LockerName { [MethodImpl(MethodImplOptions.NoInlining)] get => lockerName; }

        private readonly SourceColumn lockDate;

        public SourceColumn LockDate { [MethodImpl(MethodImplOptions.NoInlining)] get => lockDate; }

        private readonly SourceColumn linkTypeId;

        public SourceColumn LinkTypeID { [MethodImpl(MethodImplOptions.NoInlining)] get => linkTypeId; }

        private readonly SourceColumn linkTypeNotation;

        public SourceColumn LinkTypeNotation { [MethodImpl(MethodImplOptions.NoInlining)] get => linkTypeNotation; }

        private readonly SourceColumn linkTypeComment;

        public SourceColumn LinkTypeComment { [MethodImpl(MethodImplOptions.NoInlining)] get => linkTypeComment; }

        private readonly SourceColumn linkTypeUid;

        public SourceColumn LinkTypeUID { [MethodImpl(MethodImplOptions.NoInlining)] get => linkTypeUid; }
    }
}

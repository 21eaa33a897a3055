/*
 * Defines the table types that query-builder code uses to reference file, folder, icon and link
 * data. Each constructor passes the owning query and alias unchanged to TableBase. It then calls
 * AddColumn once per column with a number and a PropertyType and keeps each returned SourceColumn
 * in a readonly field, which a same-named property returns. The column set is therefore fixed once
 * construction finishes. Columns with the same name reuse the same number and type across tables:
 * 8 for ID, 10 for OwnerID, 15 for LinkTypeID, 32 for Comment, 0 for SortOrder, 28 for Number.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.General
{
    /// <summary>
    /// ComVisible(false) hides this type from COM clients. Every table type in this file carries
    /// the same attribute and is sealed, so a new table is added as another sealed TableBase
    /// subclass, not by deriving from one of these.
    /// </summary>
    [ComVisible(false)]
    public sealed class Files : TableBase
    {
        /// <summary>
        /// Each field is assigned exactly once, in the constructor, from the value AddColumn
        /// returns, and is read back only through its matching property.
        /// </summary>
        private readonly SourceColumn cgo;
        private readonly SourceColumn cgp;
        private readonly SourceColumn cgq;
        private readonly SourceColumn cgr;
        private readonly SourceColumn cgs;
        private readonly SourceColumn cgt;
        private readonly SourceColumn cgu;
        private readonly SourceColumn cgv;
        private readonly SourceColumn cgw;

        /// <summary>
        /// Registers nine columns in a fixed order. The number given to AddColumn is what ties a
        /// field to its column, not the field's name. Swapping two numbers would silently map a
        /// property onto another column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Files(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            cgo = base.AddColumn(8, PropertyType.Identifier);
            cgp = base.AddColumn(17, PropertyType.Text);
            cgq = base.AddColumn(10, PropertyType.Identifier);
            // FileDate is the only DateTime column in this file, so date comparisons in queries
            // apply only to this column.
            cgr = base.AddColumn(11, PropertyType.DateTime);
            cgs = base.AddColumn(9, PropertyType.Integer);
            cgt = base.AddColumn(13, PropertyType.Integer);
            // FileData is declared Binary, the same value type as Icons.Data.
            cgu = base.AddColumn(14, PropertyType.Binary);
            cgv = base.AddColumn(15, PropertyType.Identifier);
            cgw = base.AddColumn(16, PropertyType.Text);
        }

        public SourceColumn ID
        {
            // NoInlining stops the JIT from inlining this getter, so each read is a real call.
            // Every constructor and getter in this file carries the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgo; }
        }

        public SourceColumn Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgp; }
        }

        /// <summary>
        /// OwnerID uses number 10 and type Identifier, matching OwnerID in FolderList,
        /// LinkedComponentCollections and LinkedFiles.
        /// </summary>
        public SourceColumn OwnerID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgq; }
        }

        public SourceColumn FileDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgr; }
        }

        public SourceColumn FileSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgs; }
        }

        public SourceColumn FileAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgt; }
        }

        public SourceColumn FileData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgu; }
        }

        /// <summary>
        /// LinkTypeID uses number 15, the same as in all three Linked tables.
        /// </summary>
        public SourceColumn LinkTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgv; }
        }

        public SourceColumn FilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgw; }
        }
    }

    /// <summary>
    /// Declares three columns: two Identifier columns and one Integer column. Unlike Folders and
    /// Files, it has no ID column of its own.
    /// </summary>
    [ComVisible(false)]
    public sealed class FolderList : TableBase
    {
        private readonly SourceColumn cgx;
        private readonly SourceColumn cgy;
        private readonly SourceColumn cgz;

        /// <summary>
        /// Column order here is OwnerID, FolderID, TreeLevel. The properties below return the
        /// fields in that same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FolderList(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            cgx = base.AddColumn(10, PropertyType.Identifier);
            cgy = base.AddColumn(19, PropertyType.Identifier);
            cgz = base.AddColumn(12, PropertyType.Integer);
        }

        public SourceColumn OwnerID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgx; }
        }

        /// <summary>
        /// FolderID uses number 19, as FolderObjects.FolderID does. Folders has no column with that
        /// number; its own key is ID with number 8.
        /// </summary>
        public SourceColumn FolderID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgy; }
        }

        /// <summary>
        /// TreeLevel is an Integer with number 12, matching Folders.TreeLevel.
        /// </summary>
        public SourceColumn TreeLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cgz; }
        }
    }

    /// <summary>
    /// Declares only Identifier columns: the row's own ID plus a folder and an object reference.
    /// </summary>
    [ComVisible(false)]
    public sealed class FolderObjects : TableBase
    {
        private readonly SourceColumn cha;
        private readonly SourceColumn chb;
        private readonly SourceColumn chc;

        /// <summary>
        /// Identifiers here use numbers 8, 19 and 24. Each of these also appears elsewhere in this
        /// file for the column with the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FolderObjects(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            cha = base.AddColumn(8, PropertyType.Identifier);
            chb = base.AddColumn(19, PropertyType.Identifier);
            chc = base.AddColumn(24, PropertyType.Identifier);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cha; }
        }

        public SourceColumn FolderID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chb; }
        }

        /// <summary>
        /// ObjectID uses number 24, as LinkedObjects.ObjectID does.
        /// </summary>
        public SourceColumn ObjectID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chc; }
        }
    }

    /// <summary>
    /// The widest folder table, with nine columns of Identifier, Text and Integer types.
    /// </summary>
    [ComVisible(false)]
    public sealed class Folders : TableBase
    {
        private readonly SourceColumn chd;
        private readonly SourceColumn che;
        private readonly SourceColumn chf;
        private readonly SourceColumn chg;
        private readonly SourceColumn chh;
        private readonly SourceColumn chi;
        private readonly SourceColumn chj;
        private readonly SourceColumn chk;
        private readonly SourceColumn chl;

        /// <summary>
        /// Column 17 is registered as Text for Name, exactly as in Files. Column 12 is registered
        /// as Integer for TreeLevel, as in FolderList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Folders(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            chd = base.AddColumn(8, PropertyType.Identifier);
            // ParentID has its own number, 18, separate from ID's 8, although both are Identifier
            // values.
            che = base.AddColumn(18, PropertyType.Identifier);
            chf = base.AddColumn(17, PropertyType.Text);
            chg = base.AddColumn(12, PropertyType.Integer);
            chh = base.AddColumn(20, PropertyType.Text);
            chi = base.AddColumn(21, PropertyType.Identifier);
            chj = base.AddColumn(27, PropertyType.Identifier);
            // UID is declared Text, not Identifier. A comparison against it therefore uses the
            // Text value type.
            chk = base.AddColumn(22, PropertyType.Text);
            // SortOrder is registered with number 0 and type Integer.
            // LinkedComponentCollections.SortOrder uses the same pair.
            chl = base.AddColumn(0, PropertyType.Integer);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chd; }
        }

        public SourceColumn ParentID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return che; }
        }

        public SourceColumn Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chf; }
        }

        public SourceColumn TreeLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chg; }
        }

        public SourceColumn FullPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chh; }
        }

        public SourceColumn ObjectTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chi; }
        }

        public SourceColumn CategoryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chj; }
        }

        public SourceColumn UID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chk; }
        }

        public SourceColumn SortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chl; }
        }
    }

    /// <summary>
    /// Declares four columns, and one of each value type Identifier, Integer, Binary and Boolean.
    /// </summary>
    [ComVisible(false)]
    public sealed class Icons : TableBase
    {
        private readonly SourceColumn chm;
        private readonly SourceColumn chn;
        private readonly SourceColumn cho;
        private readonly SourceColumn chp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Icons(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            chm = base.AddColumn(8, PropertyType.Identifier);
            // Number is an Integer with number 28, the same as LinkedComponentCollections.Number.
            chn = base.AddColumn(28, PropertyType.Integer);
            cho = base.AddColumn(29, PropertyType.Binary);
            // IsSystem is the only Boolean column in this file.
            chp = base.AddColumn(30, PropertyType.Boolean);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chm; }
        }

        public SourceColumn Number
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chn; }
        }

        public SourceColumn Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cho; }
        }

        public SourceColumn IsSystem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chp; }
        }
    }

    /// <summary>
    /// Has the most columns of the three Linked tables. It adds CollectionID, SortOrder and Number
    /// to the ID, OwnerID, LinkTypeID and Comment columns.
    /// </summary>
    [ComVisible(false)]
    public sealed class LinkedComponentCollections : TableBase
    {
        private readonly SourceColumn chq;
        private readonly SourceColumn chr;
        private readonly SourceColumn chs;
        private readonly SourceColumn cht;
        private readonly SourceColumn chu;
        private readonly SourceColumn chv;
        private readonly SourceColumn chw;

        /// <summary>
        /// The first three registrations, for numbers 8, 10 and 15, repeat LinkedFiles' first three
        /// exactly. Only the later columns differ between the two tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkedComponentCollections(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            chq = base.AddColumn(8, PropertyType.Identifier);
            chr = base.AddColumn(10, PropertyType.Identifier);
            chs = base.AddColumn(15, PropertyType.Identifier);
            // CollectionID uses number 31, which no other table in this file registers.
            cht = base.AddColumn(31, PropertyType.Identifier);
            chu = base.AddColumn(0, PropertyType.Integer);
            // Comment is Text with number 32, shared by all three Linked tables.
            chv = base.AddColumn(32, PropertyType.Text);
            chw = base.AddColumn(28, PropertyType.Integer);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chq; }
        }

        public SourceColumn OwnerID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chr; }
        }

        public SourceColumn LinkTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chs; }
        }

        public SourceColumn CollectionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cht; }
        }

        public SourceColumn SortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chu; }
        }

        public SourceColumn Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chv; }
        }

        public SourceColumn Number
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chw; }
        }
    }

    /// <summary>
    /// Links an owner to a file through a link type, with an optional text Comment.
    /// </summary>
    [ComVisible(false)]
    public sealed class LinkedFiles : TableBase
    {
        private readonly SourceColumn chx;
        private readonly SourceColumn chy;
        private readonly SourceColumn chz;
        private readonly SourceColumn cia;
        private readonly SourceColumn cib;

        /// <summary>
        /// Registers five columns. Four are Identifier values and the last, Comment, is Text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkedFiles(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            chx = base.AddColumn(8, PropertyType.Identifier);
            chy = base.AddColumn(10, PropertyType.Identifier);
            chz = base.AddColumn(15, PropertyType.Identifier);
            // FileID uses number 33, which appears only here. It has the Identifier type, the same
            // value type as Files.ID.
            cia = base.AddColumn(33, PropertyType.Identifier);
            cib = base.AddColumn(32, PropertyType.Text);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chx; }
        }

        public SourceColumn OwnerID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chy; }
        }

        public SourceColumn LinkTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return chz; }
        }

        public SourceColumn FileID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cia; }
        }

        public SourceColumn Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cib; }
        }
    }

    /// <summary>
    /// The smallest Linked table. It has ObjectID, number 24, where LinkedFiles and
    /// LinkedComponentCollections have OwnerID, number 10.
    /// </summary>
    [ComVisible(false)]
    public sealed class LinkedObjects : TableBase
    {
        private readonly SourceColumn cic;
        private readonly SourceColumn cid;
        private readonly SourceColumn cie;
        private readonly SourceColumn cif;

        /// <summary>
        /// Registers four columns in the order ID, ObjectID, LinkTypeID, Comment. The properties
        /// below expose the fields in that same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkedObjects(SelectQueryBase owner, string alias)
            : base(owner, alias)
        {
            cic = base.AddColumn(8, PropertyType.Identifier);
            cid = base.AddColumn(24, PropertyType.Identifier);
            cie = base.AddColumn(15, PropertyType.Identifier);
            cif = base.AddColumn(32, PropertyType.Text);
        }

        public SourceColumn ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cic; }
        }

        public SourceColumn ObjectID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cid; }
        }

        /// <summary>
        /// LinkTypeID again uses number 15. A condition on link type is therefore written against
        /// the same number in every Linked table.
        /// </summary>
        public SourceColumn LinkTypeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cie; }
        }

        public SourceColumn Comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cif; }
        }
    }
}

/*
 * Defines the data object for a single folder and the list that loads folders. A FolderBase holds
 * one field property per folder column. It refuses edits and saves when ParentID is -1, and it
 * moves among its siblings through a stored procedure and then reloads itself. FoldersBase<T> maps
 * the same column names to property definitions and supplies the stored-procedure calls for
 * insert, update and delete. It builds two queries: one lists a category's folders ordered by
 * parent and sort order, the other fetches one folder by ID. When the ID parameter is positive the
 * list uses the single-folder query and forbids insert and delete.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Folder (Metaobject '80410B57-B5C6-4017-8A5A-B67B74AD3880' Alias='Folders') 
    /// </summary>
    [ComVisible(false)]
    [Caption("Fenvolin_FolderBase_Folders")]
    public abstract class FolderBase : TreeObject, IFolder, ISupportOrdering
    {
        #region Constructors

        /// <summary>
        /// Each field property is created bound to this object, and the fields are readonly, so
        /// these instances last for the object's whole lifetime.
        /// </summary>
        protected FolderBase() : base()
        { 
            this._id = new IdentityFieldProperty(this);
            this._name = new StringFieldProperty(this);
            this._parentID = new IdFieldProperty(this);
            this._level = new IntFieldProperty(this);
            this._imageIndex = new IntFieldProperty(this);
            this._selectedIndex = new IntFieldProperty(this);
            this._stateIndex = new IntFieldProperty(this);
            this._categoryID = new IdFieldProperty(this);
            this._uid = new StringFieldProperty(this);
            this._sortOrder = new IntFieldProperty(this);
        }

        #endregion

        #region Properties
        private readonly IdentityFieldProperty _id;
        /// <summary>
        /// Identifier
        /// </summary>
        [ObjectType(SystemObjectTypes.Folders)]
        [PropertyRole(PropertyRole.ID)]
        [IsKeyProperty]
        [Description("Fenvolin_FolderBase_FolderDescription")]
        [Generator("object_gen")]
        [IsRequired]
        [Caption("Fenvolin_IDSTRING")]
        [FieldName("ID")]
        public IdentityFieldProperty ID 
        {
            get 
            {
                return this._id;
            }
        } 

        #region Name
        private readonly StringFieldProperty _name;
        /// <summary>
        /// Name
        /// </summary>
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [IsRequired]
        [PropertyRole(PropertyRole.Caption)]
        [FieldName("NAME")]
        [Caption("Fenvolin_ObjectCategoryBase_CategoryName")]
        [Description("Fenvolin_ObjectCategoryBase_NameDescription")]
        public StringFieldProperty Name 
        {
            get 
            {
                return this._name;
            }
        }

        #endregion 

        #region ParentID

        private readonly IdFieldProperty _parentID;
        /// <summary>
        /// Parent Identifier
        /// </summary>
        [IsRequired]
        [ObjectType(SystemObjectTypes.Folders)]
        [Caption("Fenvolin_ParentID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [PropertyRole(PropertyRole.ParentID)]
        [Description("Fenvolin_ObjectCategoryBase_ParentIdentifierDescription")]
        [BindParam("@FolderRootID")]
        [FieldName("ParentID")]
        public IdFieldProperty ParentID 
        {
            get 
            {
                return this._parentID;
            }
        }

        #endregion 

        #region Level

        private readonly IntFieldProperty _level;
        /// <summary>
        /// Level
        /// </summary>
        [Description("Fenvolin_ObjectCategoryBase_FolderLevelDescription")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_Level")]
        [FieldName("TreeLevel")]
        [PropertyRole(PropertyRole.HierarchyLevel)]
        public IntFieldProperty Level 
        {
            get 
            {
                return this._level;
            }
        }

        #endregion 

        #region CategoryID

        /// <summary>
        /// This field is required, and FoldersBase filters its list query on this column, so a
        /// folder with the wrong CategoryID will not appear in its category's list.
        /// </summary>
        private readonly IdFieldProperty _categoryID;
        /// <summary>
        /// CategoryID
        /// </summary>
        [Caption("Fenvolin_ObjectFolderBase_RootID")]
        [FieldName("CategoryID")]
        [Description("Fenvolin_ObjectCategoryBase_RootIdentifierDescription")]
        [ObjectType(SystemObjectTypes.Categories)]
        [IsRequired]
        public IdFieldProperty CategoryID 
        {
            get 
            {
                return this._categoryID;
            }
        }

        #endregion 

        #region ImageIndex

        private readonly IntFieldProperty _imageIndex;
        /// <summary>
        /// ImageIndex
        /// </summary>
        [Caption("Fenvolin_ObjectCategoryBase_ImageIndex")]
        [Description("Fenvolin_ObjectCategoryBase_ImageIndexDescription")]
        [FieldName("ImageIndex")]
        [PropertyRole(PropertyRole.ImageIndex)]
        public IntFieldProperty ImageIndex 
        {
            get 
            {
                return this._imageIndex;
            }
        }

        #endregion 

        #region SelectedIndex

        private readonly IntFieldProperty _selectedIndex;
        /// <summary>
        /// SelectedIndex
        /// </summary>
        [PropertyRole(PropertyRole.SelectedIndex)]
        [FieldName("SelectedIndex")]
        [Description("Fenvolin_ObjectCategoryBase_SelectedImageIndexDescription")]
        [Caption("Fenvolin_ObjectCategoryBase_SelectedImageIndex")]
        public IntFieldProperty SelectedIndex 
        {
            get 
            {
                return this._selectedIndex;
            }
        }

        #endregion 

        #region StateIndex

        private readonly IntFieldProperty _stateIndex;
        /// <summary>
        /// StateIndex
        /// </summary>
        [Caption("Fenvolin_ObjectCategoryBase_StateImageIndex")]
        [Description("Fenvolin_ObjectCategoryBase_StateImageIndexDescription")]
        [FieldName("StateIndex")]
        [PropertyRole(PropertyRole.StateIndex)]
        public IntFieldProperty StateIndex 
        {
            get 
            {
                return this._stateIndex;
            }
        }

        #endregion 

        #region UID

        private readonly StringFieldProperty _uid;
        /// <summary>
        /// UID
        /// </summary>
        [FieldName("UID")]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_GUID")]
        [Description("Fenvolin_GUID")]
        public StringFieldProperty UID 
        {
            get 
            {
                return this._uid;
            }
        }

        #endregion 

        #region SortOrder

        /// <summary>
        /// The list query orders by ParentID and then by this value, so it sets a folder's position
        /// among its siblings. Move changes it on the server rather than in memory.
        /// </summary>
        private readonly IntFieldProperty _sortOrder;
        /// <summary>
        /// SortOrder
        /// </summary>
        [FieldName("SortOrder")]
        [PropertyRole(PropertyRole.OrderNumber)]
        [Caption("Fenvolin_SortOrder")]
        [Description("Fenvolin_ObjectParameters_SortOrderDescription")]
        public IntFieldProperty SortOrder 
        {
            get 
            {
                return this._sortOrder;
            }
        }

        #endregion 
 
        /// <summary>
        /// A new item passes the first test whatever its parent is. A saved folder needs ParentID
        /// of 0 or more; for example, a saved folder with ParentID -1 gives false even if
        /// base.AllowEdit is true. Either way the base check must also pass.
        /// </summary>
        public override bool AllowEdit
        {
            get { return (IsNewItem || ParentID.AsLongInt >= 0) && base.AllowEdit; }
        }

        #endregion
        #region Methods

      

        /// <summary>
        /// The check runs before base.SavingInternal, so a folder whose parent is -1 throws
        /// NotSupportedException and the base save is never reached.
        /// </summary>
        protected override void SavingInternal()
        {
            if (ParentID.AsLongInt == -1L)
            {
                throw new NotSupportedException(Zenvidex.Fenvolin.Data.Properties.Resources.Error_AddFolderByRootSelected);
            }

            base.SavingInternal();
        }

        /// <summary>
        /// The stored procedure receives the folder's ID and the enum name of the direction as
        /// text. Refresh then reloads this object, because the procedure changes the stored order
        /// and this object would otherwise keep its old values.
        /// </summary>
        public void Move(MoveDirection direction)
        {
            if (!this.AllowMove(direction))
            {
                throw new NotSupportedException();
            }

            this.Application.ProcExec("dbo.Folders_SM", true, "@ID", this.ID.AsLongInt, "@Direction", direction.ToString());
            this.Refresh();
        }

        /// <summary>
        /// The result depends only on whether the folder is saved and editable, not on which
        /// direction is asked for.
        /// </summary>
        public bool AllowMove(MoveDirection direction)
        {
            return !this.IsNewItem && this.AllowEdit;
        }

        #endregion
    }

    /// <summary>
    /// Base class for collection 'Folder' 
    /// </summary>
    [Param("FolderRootID", ParamType.LongInt, -1)]
    [Param("ID", ParamType.LongInt, -1)]
    [ComVisible(false)]
    [Caption("Fenvolin_FolderBase_Folders")]
    public abstract class FoldersBase<T> : TreeObjectList<T>, IFolders
        where T : FolderBase, new()
    {
        /// <summary>
        /// Identifier
        /// </summary>
        public PropertyDef ID
        {
            // PropertyDefs is keyed by the column names in FolderBase's FieldName attributes, so
            // each getter must use the same string. For example, Name is looked up as NAME and
            // Level as TreeLevel.
            get
            {
                return this.PropertyDefs["ID"];
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        public PropertyDef Name
        {
            get
            {
                return this.PropertyDefs["NAME"];
            }
        }

        /// <summary>
        /// ParentIdentifier
        /// </summary>
        public PropertyDef ParentID
        {
            get
            {
                return this.PropertyDefs["ParentID"];
            }
        }

        /// <summary>
        /// Level
        /// </summary>
        public PropertyDef Level
        {
            get
            {
                return this.PropertyDefs["TreeLevel"];
            }
        }

        /// <summary>
        /// ImageIndex
        /// </summary>
        public PropertyDef ImageIndex
        {
            get
            {
                return this.PropertyDefs["ImageIndex"];
            }
        }

        /// <summary>
        /// SelectedImageIndex
        /// </summary>
        public PropertyDef SelectedIndex
        {
            get
            {
                return this.PropertyDefs["SelectedIndex"];
            }
        }

        /// <summary>
        /// StateImageIndex
        /// </summary>
        public PropertyDef StateIndex
        {
            get
            {
                return this.PropertyDefs["StateIndex"];
            }
        }

        /// <summary>
        /// RootIdentifier
        /// </summary>
        public PropertyDef CategoryID
        {
            get
            {
                return this.PropertyDefs["CategoryID"];
            }
        }

        /// <summary>
        /// UID
        /// </summary>
        public PropertyDef UID
        {
            get
            {
                return this.PropertyDefs["UID"];
            }
        }


        /// <summary>
        /// SortOrder
        /// </summary>
        public PropertyDef SortOrder
        {
            get
            {
                return this.PropertyDefs["SortOrder"];
            }
        }

        #region Methods

        /// <summary>
        /// Each command returns early with the procedure's result when that result is negative, so
        /// a negative code from the procedure ends the batch before any later statement runs.
        /// </summary>
        protected override void Created()
        {
            base.Created();

            // The image indexes and the new ID come back as output parameters, and the final
            // SELECT returns the ID. UID is not passed on insert, though update passes it.
            this.InsertSQL = "DECLARE @RetVal INT EXECUTE @RetVal = dbo.Folders_Insert @CategoryID, @ParentID, @SortOrder, @Name, @ImageIndex out, @SelectedIndex out, @StateIndex out, @ID out IF @RetVal < 0 RETURN(@RetVal) SELECT @ID";
            // Update also passes UID and TreeLevel, and reads the three image indexes back as
            // output parameters.
            this.UpdateSQL = "DECLARE @RetVal INT EXECUTE @RetVal = dbo.Folders_Update @ID, @CategoryID, @ParentID, @SortOrder, @Name, @UID, @TreeLevel, @ImageIndex out, @SelectedIndex out, @StateIndex out IF @RetVal < 0 RETURN(@RetVal)";
            this.DeleteSQL = "DECLARE @RetVal INT EXECUTE @RetVal = dbo.Folders_Delete @ID IF @RetVal < 0 RETURN(@RetVal)";
        }
        /// <summary>
        /// Both queries start from the same column list and ordering. The refresh query is cloned
        /// before the category filter is added, so it filters only by ID, while the list query
        /// filters only by CategoryID.
        /// </summary>
        protected override void BuildQuery()
        {
            base.BuildQuery();

            Zenvidex.Fenvolin.QB.SelectQuery select = Zenvidex.Fenvolin.QB.SqlQuery.CreateSelectQuery();

            Zenvidex.Fenvolin.QB.Schema.Views.Folders xc = select.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.Folders>("Folders"); 
            select.Columns.AddAllColumns(xc);
            select.OrderBy.Add(xc.ParentID);

            select.OrderBy.Add(xc.SortOrder);

            // The clone must be taken here: if it were taken after the CategoryID condition below,
            // the refresh query would also need FolderRootID to find a folder.
            this.RefreshSqlQuery = ((Zenvidex.Fenvolin.QB.SqlQuery)select).Clone();
            Zenvidex.Fenvolin.QB.SelectQuery single = this.RefreshSqlQuery.FirstQuery;
            
            Zenvidex.Fenvolin.QB.Schema.Views.Folders refreshFolders = (Zenvidex.Fenvolin.QB.Schema.Views.Folders)single.From["Folders"];

            single.Where.EqualTo(refreshFolders.ID, this.RefreshSqlQuery.Parameters.Add("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier));

            // FolderRootID defaults to -1 through the class's Param attribute, so the list filters
            // on CategoryID = -1 unless a value is supplied.
            select.Where.EqualTo(xc.CategoryID, select.Parameters.Add("FolderRootID", Zenvidex.Fenvolin.Data.PropertyType.LongInt));

            this.SelectSqlQuery = ((Zenvidex.Fenvolin.QB.SqlQuery)select);

        }

        /// <summary>
        /// This runs after BuildQuery. With ID set to, say, 42, the list loads from a clone of the
        /// refresh query and returns only folder 42, ignoring FolderRootID. With the default of -1,
        /// the category query stays in place.
        /// </summary>
        protected override void BuiltQuery()
        {
            if (this.Params[ "ID" ].AsLongInt > 0)
            {
                this.SelectSqlQuery = this.RefreshSqlQuery.Clone();
            }
        }

        /// <summary>
        /// Single-folder mode uses the same ID &gt; 0 test as BuiltQuery, so insert and delete are
        /// disabled exactly when the list is showing one folder.
        /// </summary>
        protected bool SingleObject
        {
            get { return this.Params[ "ID" ].AsLongInt > 0; }
        }

        public override bool CanInsert
        {
            get { return SingleObject ? false : base.CanInsert; }
        }

        public override bool CanDelete
        {
            get { return SingleObject ? false : base.CanDelete; }
        }

        #endregion
    }
}

/*
 * Defines one stored macro entry for a customized form and the list that loads, saves and reorders
 * those entries. The item class holds one typed field-property object per column, each created in
 * the constructor and bound to the item. Attributes on each getter give the data layer the column
 * name, role, access, default and lookup source. The list class reads from the CustomizeForms view
 * filtered by form type, and builds a second query that reloads a single row by LinkID. Insert,
 * update and delete go to named stored procedures. Moving an item calls a procedure chosen by
 * direction with the item's LinkID, and on success the owning list is refreshed.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Data
{
    #region MacroCustomizeFormsItem class

    /// <summary>
    /// Sealed item type whose ISupportOrdering part is served by the Move and AllowMove pair at the
    /// end of the class.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class MacroCustomizeFormsItem : Zenvidex.Fenvolin.Data.DataObject, Zenvidex.Fenvolin.Data.IMacroCustomizeFormsItem, Zenvidex.Fenvolin.Data.ISupportOrdering
    {
        /// <summary>
        /// Each field property gets this item as its owner, so its value lives with the item. The
        /// fields are readonly, so these instances last for the item's lifetime and every getter
        /// below returns the same object each time. They are created in a different order from
        /// their declarations, and no step depends on another.
        /// </summary>
        public MacroCustomizeFormsItem() : 
                base()
        {
            this._comment = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
            this._methodName = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
            this._shortcut = new Zenvidex.Fenvolin.Data.IntFieldProperty(this);
            this._imageID = new Zenvidex.Fenvolin.Data.LookupFieldProperty(this);
            this._imageIndex = new Zenvidex.Fenvolin.Data.IntFieldProperty(this);
            this._macroName = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
            this._macroID = new Zenvidex.Fenvolin.Data.LookupFieldProperty(this);
            this._parentID = new Zenvidex.Fenvolin.Data.IdFieldProperty(this);
            this._treeLevel = new Zenvidex.Fenvolin.Data.IntFieldProperty(this);
            this._sortOrder = new Zenvidex.Fenvolin.Data.IntFieldProperty(this);
            this._linkID = new Zenvidex.Fenvolin.Data.IdentityFieldProperty(this);
            this._beforeItem = new Zenvidex.Fenvolin.Data.GUIDFieldProperty(this);
            this._beginGroup = new Zenvidex.Fenvolin.Data.BoolFieldProperty(this);
            this._isMenu = new Zenvidex.Fenvolin.Data.BoolFieldProperty(this);
            this._menuCaption = new Zenvidex.Fenvolin.Data.StringFieldProperty(this);
            this._menuImageID = new Zenvidex.Fenvolin.Data.LookupFieldProperty(this);
        }

        #region [ Properties ]

        /// <summary>
        /// Identity key of the record, stored in column LinkID. Move passes its long value to the
        /// move procedures, and the list's refresh query matches on the same column.
        /// </summary>
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_IDSTRING")]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_IDSTRING")]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.ID)]
        [ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.MacroCustomizeForms)]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("LinkID")]
        [Zenvidex.Fenvolin.Data.IsRequiredAttribute]
        [Zenvidex.Fenvolin.Data.IsKeyPropertyAttribute]
        [Generator("object_gen")]
        public Zenvidex.Fenvolin.Data.IdFieldProperty LinkID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._linkID;
            }
        }


        /// <summary>
        /// Required lookup into the Macros list, stored in column MacroId. Each FieldMapping pairs
        /// a field of this record with a field of the chosen macro: MacroID with ID, MacroName with
        /// Name, and ImageIndex and MethodName by the same names. MacroName is displayed in place
        /// of the raw id.
        /// </summary>
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_ObjectID")]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_ObjectID")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("MacroId")]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.ID)]
        [Zenvidex.Fenvolin.Data.DisplayPropertyAttribute("MacroName")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("MacroID", "ID")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("MacroName", "Name")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("ImageIndex", "ImageIndex")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("MethodName", "MethodName")]
        [Zenvidex.Fenvolin.Data.BizObjectListTypeAttribute(typeof(Zenvidex.Fenvolin.Data.Macros))]
        [ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.Macros)]
        [Zenvidex.Fenvolin.Data.IsKeyPropertyAttribute]
        [Zenvidex.Fenvolin.Data.IsRequiredAttribute]
        public Zenvidex.Fenvolin.Data.LookupFieldProperty MacroID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._macroID;
            }
        }


        /// <summary>
        /// Required text in column Comment with the Caption role; its access is None, where most
        /// editable fields here use InsertEdit.
        /// </summary>
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.None)]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_Macros_CommentDescription")]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Comment")]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("Comment")]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.Caption)]
        [Zenvidex.Fenvolin.Data.IsRequiredAttribute]
        public Zenvidex.Fenvolin.Data.StringFieldProperty Comment
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._comment;
            }
        }


        /// <summary>
        /// Required, editable caption in column MacroName. The MacroID lookup displays this field
        /// and maps the macro's Name into it.
        /// </summary>
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.Caption)]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_CustomizeForms_MacroNameDescription")]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Name")]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("MacroName")]
        [Zenvidex.Fenvolin.Data.IsRequiredAttribute]
        public Zenvidex.Fenvolin.Data.StringFieldProperty MacroName
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._macroName;
            }
        }


        /// <summary>
        /// Required, editable text in column MethodName, also named as a mapping target of the
        /// MacroID lookup.
        /// </summary>
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_Macros_MacroMethodNameDescription")]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Macros_MacroMethodName")]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("MethodName")]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.Caption)]
        [Zenvidex.Fenvolin.Data.IsRequiredAttribute]
        public Zenvidex.Fenvolin.Data.StringFieldProperty MethodName
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._methodName;
            }
        }


        /// <summary>
        /// Integer in column Shortcut with default 0. The custom format gives its provider as a
        /// type-name string, and renaming that type would not update the string.
        /// </summary>
        [Zenvidex.Fenvolin.Data.DefaultValueAttribute(0)]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_Macros_ShortcutDescription")]
        [Zenvidex.Fenvolin.Data.CustomFormatAttribute("shortcut", "Zenvidex.Fenvolin.Forms.ShortCutProvider")]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Macros_Shortcut")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.None)]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("Shortcut")]
        [Zenvidex.Fenvolin.Data.IsRequiredAttribute]
        public Zenvidex.Fenvolin.Data.IntFieldProperty Shortcut
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._shortcut;
            }
        }


        /// <summary>
        /// Lookup into Icons stored in column IconID, which is also the key the list uses for it.
        /// It maps the icon's ID to ImageID and its Number to ImageIndex, and displays ImageIndex.
        /// </summary>
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.None)]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_ObjectTypes_ImageDescription")]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_ObjectTypes_Image")]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("IconID")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("ImageID", "ID")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("ImageIndex", "Number")]
        [ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.Icons)]
        [Zenvidex.Fenvolin.Data.DisplayPropertyAttribute("ImageIndex")]
        [Zenvidex.Fenvolin.Data.BizObjectListTypeAttribute(typeof(Zenvidex.Fenvolin.Data.Icons))]
        public Zenvidex.Fenvolin.Data.LookupFieldProperty ImageID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._imageID;
            }
        }


        /// <summary>
        /// Integer in column ImageIndex with the ImageIndex role. The MacroID, ImageID and
        /// MenuImageID lookups all name this field as a mapping target.
        /// </summary>
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_ObjectTypes_ImageIndexDescription")]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Icons_Icon")]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("ImageIndex")]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.ImageIndex)]
        public Zenvidex.Fenvolin.Data.IntFieldProperty ImageIndex
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._imageIndex;
            }
        }


        /// <summary>
        /// Parent link in column ParentID, typed as a MacroCustomizeForms id, so entries form a
        /// tree over their own table. Its default is -1 rather than 0, and the ParentID role marks
        /// it as the hierarchy link.
        /// </summary>
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_ParentID")]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_BaseComponents_ParentObjectIdentifierDescription")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("ParentID")]
        [ObjectTypeAttribute(Zenvidex.Fenvolin.Data.SystemObjectTypes.MacroCustomizeForms)]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.ParentID)]
        [Zenvidex.Fenvolin.Data.DefaultValueAttribute(-1)]
        [Zenvidex.Fenvolin.Data.IsRequiredAttribute]
        public Zenvidex.Fenvolin.Data.IdFieldProperty ParentID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._parentID;
            }
        }


        /// <summary>
        /// Depth in the tree, stored in column TreeLevel with default 0 and the HierarchyLevel
        /// role; it is a separate column from ParentID.
        /// </summary>
        [Zenvidex.Fenvolin.Data.DefaultValueAttribute(0)]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Level")]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_BaseComponents_TreeLevelDescription")]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("TreeLevel")]
        [Zenvidex.Fenvolin.Data.IsRequiredAttribute]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.HierarchyLevel)]
        public Zenvidex.Fenvolin.Data.IntFieldProperty TreeLevel
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._treeLevel;
            }
        }


        /// <summary>
        /// Position among siblings with the OrderNumber role and default 0. Move never writes it on
        /// the client; it reloads the list after the procedure runs.
        /// </summary>
        [Zenvidex.Fenvolin.Data.DefaultValueAttribute(0)]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_SortOrder")]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_BaseComponents_SortingOrderDescription")]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("SortOrder")]
        [Zenvidex.Fenvolin.Data.IsRequiredAttribute]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.OrderNumber)]
        public Zenvidex.Fenvolin.Data.IntFieldProperty SortOrder
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._sortOrder;
            }
        }


        /// <summary>
        /// GUID stored in column BeforeGuid. The property name differs from the column, and the
        /// list exposes this field under the column name.
        /// </summary>
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_Macro_BeforeCommandDescription")]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Macro_BeforeCommand")]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("BeforeGuid")]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.Default)]
        public Zenvidex.Fenvolin.Data.GUIDFieldProperty BeforeItem
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._beforeItem;
            }
        }


        /// <summary>
        /// Flag in column BeginGroup with default false.
        /// </summary>
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_ScriptCustomizeForms_BeginGroup")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.DefaultValueAttribute(false)]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("BeginGroup")]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_CustomizeForms_BeginGroupOfButtons")]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.Default)]
        public Zenvidex.Fenvolin.Data.BoolFieldProperty BeginGroup
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._beginGroup;
            }
        }


        /// <summary>
        /// Flag in column IsMenu with default false. MenuCaption and MenuImageID are the menu-side
        /// counterparts of MacroName and ImageID.
        /// </summary>
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_CustomizeForms_IsMenu")]
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.DefaultValueAttribute(false)]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("IsMenu")]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_CustomizeForms_IsMenuDescription")]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.Default)]
        public Zenvidex.Fenvolin.Data.BoolFieldProperty IsMenu
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._isMenu;
            }
        }


        /// <summary>
        /// Second Icons lookup, stored in column MenuIconID. Unlike ImageID it has InsertEdit
        /// access and no ObjectType attribute, and its Number mapping also targets ImageIndex.
        /// </summary>
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_ObjectTypes_ImageDescription")]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_ObjectTypes_Image")]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("MenuIconID")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("MenuImageID", "ID")]
        [Zenvidex.Fenvolin.Data.FieldMappingAttribute("ImageIndex", "Number")]
        [Zenvidex.Fenvolin.Data.DisplayPropertyAttribute("ImageIndex")]
        [Zenvidex.Fenvolin.Data.BizObjectListTypeAttribute(typeof(Zenvidex.Fenvolin.Data.Icons))]
        public Zenvidex.Fenvolin.Data.LookupFieldProperty MenuImageID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._menuImageID;
            }
        }


        /// <summary>
        /// Required caption in column MenuCaption that uses the same caption and description keys
        /// as MacroName.
        /// </summary>
        [Zenvidex.Fenvolin.Data.PropertyAccessAttribute(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
        [Zenvidex.Fenvolin.Data.DescriptionAttribute("Fenvolin_CustomizeForms_MacroNameDescription")]
        [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Name")]
        [Zenvidex.Fenvolin.Data.FieldNameAttribute("MenuCaption")]
        [Zenvidex.Fenvolin.Data.PropertyRoleAttribute(Zenvidex.Fenvolin.Data.PropertyRole.Caption)]
        [Zenvidex.Fenvolin.Data.IsRequiredAttribute]
        public Zenvidex.Fenvolin.Data.StringFieldProperty MenuCaption
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return this._menuCaption;
            }
        }

        #endregion

        #region [ Property Fields ]

        /// <summary>
        /// Backing stores, one per property, each returned unchanged by its getter; for example _linkID
        /// backs LinkID and _macroID backs MacroID.
        /// </summary>
        private readonly Zenvidex.Fenvolin.Data.IdFieldProperty _linkID;

        private readonly Zenvidex.Fenvolin.Data.LookupFieldProperty _macroID;

        private readonly Zenvidex.Fenvolin.Data.StringFieldProperty _comment;

        private readonly Zenvidex.Fenvolin.Data.StringFieldProperty _macroName;

        private readonly Zenvidex.Fenvolin.Data.StringFieldProperty _methodName;

        private readonly Zenvidex.Fenvolin.Data.IntFieldProperty _shortcut;

        private readonly Zenvidex.Fenvolin.Data.LookupFieldProperty _imageID;

        private readonly Zenvidex.Fenvolin.Data.IntFieldProperty _imageIndex;

        private readonly Zenvidex.Fenvolin.Data.IdFieldProperty _parentID;

        private readonly Zenvidex.Fenvolin.Data.IntFieldProperty _treeLevel;

        private readonly Zenvidex.Fenvolin.Data.IntFieldProperty _sortOrder;

        /// <summary>
        /// _beforeItem backs BeforeItem and is the only GUID field of the item.
        /// </summary>
        private readonly Zenvidex.Fenvolin.Data.GUIDFieldProperty _beforeItem;

        private readonly Zenvidex.Fenvolin.Data.BoolFieldProperty _beginGroup;

        private readonly Zenvidex.Fenvolin.Data.BoolFieldProperty _isMenu;

        private readonly Zenvidex.Fenvolin.Data.LookupFieldProperty _menuImageID;

        private readonly Zenvidex.Fenvolin.Data.StringFieldProperty _menuCaption;
        #endregion
        /// <summary>
        /// Maps each of the four directions to a stored procedure name. Any other MoveDirection
        /// value throws NotSupportedException, so a new direction needs both a case here and a
        /// matching procedure.
        /// </summary>
        private static string MovingProcName(MoveDirection direction)
        {
            switch (direction)
            {
                case MoveDirection.Left:
                    return "macro_customize_forms_left";
                
                case MoveDirection.Right:
                    return "macro_customize_forms_right";
                
                case MoveDirection.Up:
                    return "macro_customize_forms_up";
                
                case MoveDirection.Down:
                    return "macro_customize_forms_down";
                
                default:
                    
                    throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Throws NotSupportedException before any database call when AllowMove is false. Example:
        /// moving Up an entry with LinkID 42 runs macro_customize_forms_up with link_id = 42. If
        /// the reply's "result" entry converts to true, the owner list reloads; otherwise nothing
        /// changes on the client and no error is raised.
        /// </summary>
        public void Move(MoveDirection direction)
        {
            if (!this.AllowMove(direction))
            {
                throw new System.NotSupportedException();
            }

            string procedureName = MovingProcName(direction);
            // The only value sent to the procedure is the item's identity, as a long under the
            // name link_id; no ParentID, TreeLevel or SortOrder values go from the client.
            Zenvidex.Fenvolin.Tools.KeyValueList result = this.Application.ProcQuery(procedureName, true, "link_id", this.LinkID.AsLongInt);
            // Count is checked first, so an empty reply never reaches the indexer and is treated
            // like a false result.
            if (result.Count > 0 && Zenvidex.Fenvolin.Tools.Converter.ToBoolean(result["result"].Value))
            {
                // The whole owning list is refreshed rather than only this item, so sibling rows
                // whose stored order changed are read again too.
                Owner.Refresh();
            }
        }

        /// <summary>
        /// The direction is not read, so the answer is the same for all four directions: the item
        /// must be saved (not new) and must allow editing.
        /// </summary>
        public bool AllowMove(MoveDirection direction)
        {
            return ((!(this.IsNewItem)) && this.AllowEdit);
        }
    }

    #endregion


    #region MacroCustomizeForms List class

    /// <summary>
    /// Declares two parameters, FormType as a string and FormInstance as an object, both with null
    /// defaults. FormType has the same name as the parameter that BuildQuery adds to the select
    /// query.
    /// </summary>
    [Zenvidex.Fenvolin.Data.ParamAttribute("FormType", Zenvidex.Fenvolin.Data.ParamType.String, null)]
    [Zenvidex.Fenvolin.Data.ParamAttribute("FormInstance", Zenvidex.Fenvolin.Data.ParamType.Object, null)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class MacroCustomizeForms : Zenvidex.Fenvolin.Data.DataObjectList<Zenvidex.Fenvolin.Data.MacroCustomizeFormsItem>, Zenvidex.Fenvolin.Data.IMacroCustomizeForms
    {
        public MacroCustomizeForms() : 
                base()
        {
        }

        #region [ System Methods ]

        /// <summary>
        /// Calls the base first, then names the insert, update and delete stored procedures. Writes
        /// therefore go through procedures, while reads use the queries from BuildQuery.
        /// </summary>
        protected override void Created()
        {
            base.Created();
            this.InsertSQL = "macro_customize_forms_new";
            this.UpdateSQL = "macro_customize_forms_update";
            this.DeleteSQL = "macro_customize_forms_delete";
        }


        /// <summary>
        /// Replaces any select query the base built with a new one over the CustomizeForms view,
        /// then derives the single-row refresh query from it.
        /// </summary>
        protected override void BuildQuery()
        {
            base.BuildQuery();
            this.SelectSqlQuery = Zenvidex.Fenvolin.QB.SqlQuery.CreateWithQuery();
            Zenvidex.Fenvolin.QB.Schema.Views.CustomizeForms view = this.SelectSqlQuery.FirstQuery.From.AddView<Zenvidex.Fenvolin.QB.Schema.Views.CustomizeForms>(null);
            this.SelectSqlQuery.FirstQuery.Columns.AddAllColumns(view);
            // Rows are limited to one form type by comparing the view's FormTypeName with the text
            // parameter FormType.
            Zenvidex.Fenvolin.QB.QueryParameter param = this.SelectSqlQuery.Parameters.Add("FormType", PropertyType.Text);
            this.SelectSqlQuery.FirstQuery.Where.EqualTo(view.FormTypeName, param);
            // The clone is taken only after the view, columns and filter are in place, so the
            // refresh query selects the same columns from the same view. Its where clause is then
            // cleared so the form-type filter does not apply, and replaced with a match on LinkID
            // so that one row is reloaded by its identity.
            Zenvidex.Fenvolin.QB.SqlQuery refreshSqlQuery = this.SelectSqlQuery.Clone();
            refreshSqlQuery.FirstQuery.Where.Clear();
            param = refreshSqlQuery.Parameters.Add("LinkID", PropertyType.Identifier);
            // The LinkID column is taken from the first From source of the clone, the copy of the
            // view added above, not from the original query's view object.
            refreshSqlQuery.FirstQuery.Where.EqualTo(param, refreshSqlQuery.FirstQuery.From[0].Columns["LinkID"]);
            this.RefreshSqlQuery = refreshSqlQuery;
        }

        #endregion

        #region [ Field Declarations ]

        /// <summary>
        /// Each definition is looked up in PropertyDefs by a string key and cast to
        /// FieldPropertyDef. The keys are not checked at compile time, so a misspelt key shows up
        /// only at run time.
        /// </summary>
        public Zenvidex.Fenvolin.Data.FieldPropertyDef MacroID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["MacroID"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef LinkID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["LinkID"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef ParentID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["ParentID"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef TreeLevel
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["TreeLevel"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef SortOrder
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["SortOrder"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef MacroName
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["MacroName"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef ImageIndex
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["ImageIndex"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef MethodName
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["MethodName"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef Shortcut
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["Shortcut"]));
            }
        }


        /// <summary>
        /// Keyed by the column name IconID; on the item, this column belongs to the ImageID
        /// property.
        /// </summary>
        public Zenvidex.Fenvolin.Data.FieldPropertyDef IconID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["IconID"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef Comment
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["Comment"]));
            }
        }


        /// <summary>
        /// Keyed by the column name BeforeGuid; on the item, this column belongs to the BeforeItem
        /// property.
        /// </summary>
        public Zenvidex.Fenvolin.Data.FieldPropertyDef BeforeGuid
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["BeforeGuid"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef BeginGroup
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["BeginGroup"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef IsMenu
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["IsMenu"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef MenuCaption
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["MenuCaption"]));
            }
        }


        /// <summary>
        /// Keyed by the column name MenuIconID; on the item, this column belongs to the MenuImageID
        /// property.
        /// </summary>
        public Zenvidex.Fenvolin.Data.FieldPropertyDef MenuIconID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["MenuIconID"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef ObjectID
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["ObjectID"]));
            }
        }


        public Zenvidex.Fenvolin.Data.FieldPropertyDef MenuImageId
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["MenuImageId"]));
            }
        }


        /// <summary>
        /// FormTypeName is the view column that BuildQuery filters on; the item declares no
        /// property for it.
        /// </summary>
        public Zenvidex.Fenvolin.Data.FieldPropertyDef FormTypeName
        {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return ((Zenvidex.Fenvolin.Data.FieldPropertyDef)(this.PropertyDefs["FormTypeName"]));
            }
        }

        #endregion
    }

    #endregion
}

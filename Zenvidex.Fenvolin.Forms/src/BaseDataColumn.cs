/*
 * Binds one property definition to a DevExpress repository editor as an abstract data-bound
 * column. A subclass calls CreateColumnEdit with the property's type, which picks a
 * ColumnEditorStyle. Assigning EditorStyle then builds the matching RepositoryItem through the
 * virtual GetColumnEditor, which by default defers to GetDefaultColumnEditor. Display settings
 * such as caption, width and visibility stay abstract for the concrete list or tree column.
 * Removal is reached through the explicit IInternalColumnOperation interface, so the owning
 * collection can detach a column from its control before dropping it.
 */
using System;

using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms.Editors;
using Zenvidex.Fenvolin.Data;
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Forms
{
    abstract class BaseDataColumn : IDataColumn, IObjectListItem, IInternalColumnOperation
    {
        readonly PropertyDef _propDef;
        /// <summary>
        /// Holds the last style assigned through EditorStyle and keeps the enum's default value
        /// until CreateColumnEdit or a caller sets one.
        /// </summary>
        ColumnEditorStyle _editorStyle;
        readonly BaseDataColumns _owner;

        internal BaseDataColumn(BaseDataColumns owner, PropertyDef propDef)
        {
            this._owner = owner;
            this._propDef = propDef;
        }

        internal BaseDataColumns Columns => _owner;

        internal PropertyDef PropertyDef
        {
            get { return this._propDef; }
        }


        /// <summary>
        /// Reached through the owning collection's control, so Columns.Owner must have a data
        /// source before CreateColumnEdit handles a Guid property.
        /// </summary>
        BizObjectList DataSource { get { return this.Columns.Owner.DataSource; } }


        public abstract string LookupFormType { get; set; }

        protected abstract RepositoryItem ColumnEdit { get; set; }

        public abstract string Name { get; }

        public abstract string Caption { get; set; }

        public abstract int Width { get; set; }

        public abstract int Index { get; set; }

        public abstract TextStyle TextStyle { get; set; }

        public abstract TextAlignment TextAlignment { get; set; }

        public abstract bool Visible { get; set; }

        public abstract int VisibleIndex { get; set; }

        public abstract string ToolTip { get; set; }

        public abstract bool ReadOnly { get; set; }

        public abstract string Mask { get; set; }

        /// <summary>
        /// Each set replaces ColumnEdit with a newly built editor, even when the same style is set
        /// again, so settings made on the previous editor do not carry over.
        /// </summary>
        public virtual ColumnEditorStyle EditorStyle
        {
            get
            {
                return _editorStyle;
            }
            set
            {
                _editorStyle = value;
                ColumnEdit = GetColumnEditor(_editorStyle);
            }
        }

        /// <summary>
        /// Exposes the current repository item through the column-editor interface by a direct cast
        /// of ColumnEdit.
        /// </summary>
        public IDataColumnEditor ColumnEditor
        {
            get
            {
                return (IDataColumnEditor)ColumnEdit;
            }
        }
        public abstract bool CustomSorting { get; set; }
        public abstract int ImageIndex { get; set; }
        IDataColumns IDataColumn.Columns => Columns;

        /// <summary>
        /// The explicit implementation lets BaseDataColumns detach any column through the
        /// interface, while subclasses implement the abstract internal method.
        /// </summary>
        void IInternalColumnOperation.RemoveFromControl()
        {
            RemoveFromControl();
        }
        internal abstract void RemoveFromControl();

        /// <summary>
        /// Lower-cases the property name, so names that differ only in letter case give the same
        /// value, e.g. "OrderNo" and "orderno" both give "orderno".
        /// </summary>
        public string HashCode
        {
            get
            {
                return _propDef.Name.ToLower();
            }
        }

        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// A property with Items or KeyValueItems always gets a combo box whatever its type, so a
        /// Boolean property with items shows a drop-down, not a check box. Otherwise the type
        /// decides, and any type not listed falls back to Text.
        /// </summary>
        protected void CreateColumnEdit(PropertyType propType)
        {
            if (PropertyDef.Items != null || PropertyDef.KeyValueItems != null)
            {
                EditorStyle = ColumnEditorStyle.ComboBox;
                return;
            }
            switch (propType)
            {
                case PropertyType.Boolean:
                    EditorStyle = ColumnEditorStyle.CheckBox;
                    break;
                case PropertyType.Date:
                    EditorStyle = ColumnEditorStyle.Date;
                    break;
                case PropertyType.DateTime:
                    EditorStyle = ColumnEditorStyle.DateTime;
                    break;
                case PropertyType.Time:
                    EditorStyle = ColumnEditorStyle.Time;
                    break;
                // All the integer types listed share the Number style. The Integer style, with
                // zero precision, is never chosen here and is reached only by setting EditorStyle
                // directly.
                case PropertyType.Integer:
                case PropertyType.SmallInt:
                case PropertyType.LongInt:
                    EditorStyle = ColumnEditorStyle.Numeric;
                    break;
                // A Guid column gets a lookup popup when some definition in the data source is a
                // LookupPropertyDef whose DisplayProperty names this column's property. The first
                // match wins, and with no match the Guid is shown as plain text.
                case PropertyType.GUID:
                    foreach (var item in this.DataSource.PropertyDefs)
                    {
                        if ((item is LookupPropertyDef lookupPropDef) &&
                            lookupPropDef.DisplayProperty == this.PropertyDef.Name)
                        {
                            EditorStyle = ColumnEditorStyle.Lookup;
                            return;
                        }
                    }
                    EditorStyle = ColumnEditorStyle.Text;
                    break;
                case PropertyType.Image:
                    EditorStyle = ColumnEditorStyle.Image;
                    break;
                case PropertyType.Shortcut:
                    EditorStyle = ColumnEditorStyle.Shortcut;
                    break;
                default:
                    EditorStyle = ColumnEditorStyle.Text;
                    break;
            }
        }

        /// <summary>
        /// Maps a style to a new repository item. Every column-specific item is constructed with
        /// the column, and any unlisted style falls back to a plain DevExpress text edit built
        /// without it.
        /// </summary>
        static RepositoryItem GetDefaultColumnEditor(ColumnEditorStyle style, BaseDataColumn column)
        {
            switch (style)
            {
                case ColumnEditorStyle.Text:
                    return new DataColumnRepositoryItemTextEdit(column);
                case ColumnEditorStyle.Integer:
                    // Precision 0 here against 19 for Number is the only difference between the
                    // two calc-edit styles.
                    return new DataColumnRepositoryItemCalcEdit(column) { Precision = 0 };
                case ColumnEditorStyle.Time:
                    return new DataColumnRepositoryItemTimeEdit(column);
                case ColumnEditorStyle.DateTime:
                    return new DataColumnRepositoryItemDateEdit(column);
                case ColumnEditorStyle.Date:
                    // Date and DateTime share the date editor. The Date style adds a
                    // year-month-day mask that is also used for display, so only the date part is
                    // shown.
                    return new DataColumnRepositoryItemDateEdit(column)
                    {
                        Mask = { EditMask = "yyyy-MM-dd", UseMaskAsDisplayFormat = true }
                    };
                case ColumnEditorStyle.Numeric:
                    return new DataColumnRepositoryItemCalcEdit(column) { Precision = 19 };
                case ColumnEditorStyle.CheckBox:
                    return new DataColumnRepositoryItemCheckEdit(column);
                case ColumnEditorStyle.ComboBox:
                    return new DataColumnRepositoryItemComboBox(column);
                case ColumnEditorStyle.Lookup:
                    return new DataControlPopupContainerEdit(column);
                case ColumnEditorStyle.Image:
                    // Clip mode keeps the image at its own size. Zoom rises to 200 percent when
                    // the display scale factor is 1.75 or more, e.g. a factor of 2.0 gives 200 and
                    // 1.5 gives 100.
                    return new DataColumnRepositoryItemPictureEdit(column)
                    {
                        AutoHeight = true,
                        SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Clip,
                        ZoomPercent = Display.GetDisplayScaleFactor() >= 1.75 ? 200 : 100
                    };
                case ColumnEditorStyle.Shortcut:
                    // The shortcut editor is registered each time this style is chosen, before the
                    // item is created.
                    DataColumnRepositoryItemShortcutEdit.RegisterEditor();
                    return new DataColumnRepositoryItemShortcutEdit(column);
                default:
                    return new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            }
        }

        /// <summary>
        /// EditorStyle's setter calls this overridable hook, so a subclass can return its own item
        /// for a style and otherwise reuse the default mapping.
        /// </summary>
        virtual internal RepositoryItem GetColumnEditor(ColumnEditorStyle style)
        {
            return GetDefaultColumnEditor(style, this);
        }
    }
}

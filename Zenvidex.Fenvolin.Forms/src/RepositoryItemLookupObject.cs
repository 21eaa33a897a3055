/*
 * Links the current record's lookup field to an object chosen from a list, through a dropdown, a
 * selection form or a search dialog. All three paths write the chosen ID into the owner's current
 * item under the lookup field name, then raise LookupPropertyChanged with that ID. When the owner
 * moves to another row, or an editor is created, the stored value is sent to listeners again so
 * that dependent controls stay in step. When a data source is set, dropdown columns and a display
 * member are derived from its property definitions.
 */
using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Forms
{
    public class RepositoryItemLookupObject : RepositoryItemLookUpEdit
    {
        /// <summary>
        /// Stored in each button's Tag, which ButtonClick converts back to an int to decide which
        /// dialog to open.
        /// </summary>
        private enum ButtonTag
        {
            SelectBtn = 1,
            SearchBtn = 2
        }

        private readonly string _displayFieldName;

        private readonly string _formType;
        private readonly string _lookupFieldName;
        private readonly SystemObjectTypes _lookupObjectType;

        private readonly IPlugInDataForm _owner;

        private EventHandler<LookupPropertyChangedEventArgs> _notify;

        /// <summary>
        /// The fields must be assigned before InitProperties, because Name and GetLookupDataSource
        /// read the lookup field name and object type. Overrides of GetLookupDataSource run before
        /// any derived constructor body.
        /// </summary>
        public RepositoryItemLookupObject(IPlugInDataForm owner, SystemObjectTypes lookupObjectType, string formType,
            string lookupFieldName, string displayFieldName)
        {
            _owner = owner;

            _lookupFieldName = lookupFieldName;
            _displayFieldName = displayFieldName;

            _formType = formType;

            _lookupObjectType = lookupObjectType;
            InitProperties();
            AddButtons();
            EditValueChanging += RepositoryItemLookupObject_EditValueChanging;
            CustomDisplayText += RepositoryItemLookupObject_CustomDisplayText;
            ButtonClick += RepositoryItemLookupObject_ButtonClick;
            ((PlugInForm)_owner).EventHandler += Owner_EventHandler;
        }

        /// <summary>
        /// Null when the owner has no current item.
        /// </summary>
        public Property LookupProperty => _owner.CurrentItem?[_lookupFieldName];

        public Property DisplayProperty => _owner.CurrentItem?[_displayFieldName];

        public override bool ReadOnly
        {
            get => base.ReadOnly;
            set
            {
                base.ReadOnly = value;
                // Hides both the select and search buttons, so a read-only editor offers neither
                // dialog.
                for (var i = 0; i < Buttons.Count; i++) Buttons[i].Visible = !value;
            }
        }

        private void InitProperties()
        {
            NullText = "";
            DropDownRows = 10;
            PopupWidth = 220;
            ValueMember = EntityManager.PropertyName_ID;
            // For example, a lookup field "CustomerId" gives the name
            // "RepositoryItemLookupObject_CustomerId", or the subclass name in its place.
            Name = string.Format("{0}_{1}", GetType().Name, _lookupFieldName);

            DataSource = GetLookupDataSource(_lookupFieldName, _lookupObjectType);
        }

        private void Owner_EventHandler(object sender, PlugInFormEventArgs e)
        {
            switch (e.Event)
            {
                // Only row moves re-broadcast the value, and every other owner event is ignored.
                case PlugInFormEventType.Scroll:
                    SendFocusedRowChanged();
                    break;
            }
        }

        public override BaseEdit CreateEditor()
        {
            // Listeners get the current row's value before the editor exists, so they start in
            // step with the record.
            SendFocusedRowChanged();
            return base.CreateEditor();
        }

        private void SendFocusedRowChanged()
        {
            // With no current item nothing is raised. A null property is reported as null rather
            // than as its stored value.
            if (_owner.CurrentItem == null) return;
            var lookUpProperty = _owner.CurrentItem[_lookupFieldName];
            if (lookUpProperty.IsNull)
                OnLookupPropertyChanged(null);
            else
                OnLookupPropertyChanged(lookUpProperty.Value);
        }

        private void AddButtons()
        {
            // 选择
            var selectBtn = new EditorButton(ButtonPredefines.Ellipsis);
            selectBtn.Tag = ButtonTag.SelectBtn;
            // 搜索
            var searchBtn = new EditorButton(ButtonPredefines.Glyph)
            {
                Tag = ButtonTag.SearchBtn, Image = (System.Drawing.Image)CommonResources.Resources["Search"]
            };

            // Search is added before select, and this order is the order of the buttons.
            Buttons.AddRange(new[] {searchBtn, selectBtn});
        }

        /// <summary>
        /// Runs only while no columns exist, so columns that are already defined are kept. A data
        /// source that is not a BizObjectList fails the cast. Numeric, string and date fields
        /// become columns. Blob, byte, boolean, enumeration and non-field definitions are skipped.
        /// </summary>
        private void FullColumns()
        {
            if (Columns.Count > 0) return;

            if (DataSource == null)
                return;

            var dataSource = (BizObjectList) DataSource;

            for (var i = 0; i < dataSource.PropertyDefs.Count; i++)
            {
                var prop = dataSource.PropertyDefs[i] as FieldPropertyDef;
                if (prop == null) continue;

                switch (prop.PropertyType)
                {
                    case PropertyType.Integer:
                    case PropertyType.LongInt:
                    case PropertyType.Float:
                    case PropertyType.Currency:
                        AddLookupColumn(prop);
                        break;

                    case PropertyType.Binary: continue;

                    case PropertyType.Text:
                        AddLookupColumn(prop);
                        break;


                    case PropertyType.Boolean: continue;

                    case PropertyType.Date:
                    case PropertyType.DateTime:
                        AddLookupColumn(prop);
                        break;

                    default: continue;
                }
            }
        }

        private void AddLookupColumn(IPropertyDef prop)
        {
            // Each column is twenty wide, unformatted, visible and unsorted, with the property's
            // caption as its header.
            var column = new LookUpColumnInfo(prop.Name, prop.Caption, 20, FormatType.None, "", true,
                HorzAlignment.Default, ColumnSortOrder.None);
            Columns.Add(column);
        }

        private void RepositoryItemLookupObject_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (_owner == null) throw new NotSupportedException();
            // The record is updated before listeners hear of the change, so handlers that read
            // LookupProperty see the new ID.
            _owner.CurrentItem[_lookupFieldName].Value = e.NewValue;
            var dataView = _owner as IPlugInDataViewForm;
            // On data-view forms, any column validation errors are cleared once a new value is
            // chosen.
            if (dataView != null) dataView.DataControl.ClearColumnErrors();

            OnLookupPropertyChanged(e.NewValue);
        }

        private void OnLookupPropertyChanged(object newValue)
        {
            // With no subscribers, no event arguments are built.
            if (_notify == null)
                return;

            var args = new LookupPropertyChangedEventArgs(newValue);
            _notify(this, args);
        }

        private static void RepositoryItemLookupObject_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
        }

        private void RepositoryItemLookupObject_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Buttons without a tag, and unknown tag values, do nothing.
            if (e.Button.Tag != null)
                switch ((ButtonTag) Converter.ToInt32(e.Button.Tag))
                {
                    case ButtonTag.SelectBtn:
                        SelectObject();
                        break;
                    case ButtonTag.SearchBtn:
                        SearchObject();
                        break;
                }
        }

        /// <summary>
        /// Copies every parameter of the lookup list into the selection form's parameters by name,
        /// so the form shows the same filtered set. When a value is already chosen, its ID is
        /// passed as LookupId, and EnableSearchLookup is set to the ID property name so that the
        /// form can find that object. A null data source leaves the parameters empty, and a data
        /// source that is not a BizObjectList throws.
        /// </summary>
        protected virtual void FullFormParams(PlugInFormParams formParams)
        {
            if (DataSource != null)
            {
                var dataSourceList = DataSource as BizObjectList;
                if (dataSourceList == null)
                    throw new NotSupportedException();

                for (var i = 0; i < dataSourceList.Params.Count; i++)
                    formParams[dataSourceList.Params[i].Name].Value = dataSourceList.Params[i].Value;

                var lookupId = LookupProperty;
                if (lookupId == null || lookupId.IsNull) return;

                formParams["EnableSearchLookup"].AsString = EntityManager.PropertyName_ID;
                formParams["LookupId"].AsLongInt = lookupId.AsLongInt;
            }
        }

        private void SelectObject()
        {
            var formParams = new PlugInFormParams();
            var childForm = ((PlugInForm) _owner).ExtensibleForms.GetForm(_formType, true);
            FullFormParams(formParams);
            childForm.OpenForm(formParams);
            // Anything but Ok leaves the record unchanged.
            if (childForm.ShowDialog() != PlugInFormShowResult.Ok)
                return;
            var multiForm = childForm as IPlugInMultiForm;
            // The child form is expected to be a multi-form, and the selection is read from its
            // master form.
            var selectedItems = ((IPlugInDataForm)multiForm.MasterForm).SelectedItems;
            // With several items selected, only the first one's key is used. With no current item
            // there is no record to take it.
            if (selectedItems.Length == 0 || _owner.CurrentItem == null) return;

            // 从用户窗体分离出需要的属性
            var lookupId = selectedItems[0][PropertyRole.ID].Value;

            // 设置新的属性值，使列表指向不同的对象
            _owner.CurrentItem[_lookupFieldName].Value = lookupId;
            OnLookupPropertyChanged(lookupId);
        }

        protected virtual BizObjectList GetLookupDataSource(string lookUpFieldName,
            SystemObjectTypes lookUpObjectType)
        {
            // Complex types get no list, so columns, search and form parameters are skipped for
            // them.
            if (_lookupObjectType == SystemObjectTypes.Unknown)
                return null;
            return ((PlugInForm)_owner).ExtensibleApplication.Application.General.GetObjects(lookUpObjectType);
        }

        private void SearchObject()
        {
            // Search needs a BizObjectList, and any other source makes it do nothing.
            if (DataSource == null) return;
            var dataSource = DataSource as BizObjectList;
            if (dataSource == null) return;

            var obj = SearchForm.ShowSearchDialog(((PlugInForm)_owner).ExtensibleApplication, dataSource);
            // A null result means the dialog was closed without a choice.
            if (obj != null)
            {
                var lookupId = obj[PropertyRole.ID].Value;

                _owner.CurrentItem[_lookupFieldName].Value = lookupId;
                OnLookupPropertyChanged(lookupId);
            }
        }

        protected override void OnDataSourceChanged(object sender, EventArgs e)
        {
            if (DataSource != null)
            {
                FullColumns();
                // An explicitly set DisplayMember is kept, and the guess is made only when none is
                // set.
                if (string.IsNullOrEmpty(DisplayMember))
                {
                    for (var i = 0; i < ((BizObjectList) DataSource).PropertyDefs.Count; i++)
                    {
                        var propDef = ((BizObjectList) DataSource).PropertyDefs[i];
                        // The loop does not stop at the first match, so the last Code-role
                        // property wins. For example, definitions ID, No(Code), Name, Alt(Code)
                        // give "Alt".
                        if (propDef.PropertyRole == PropertyRole.Notation) DisplayMember = propDef.Name;
                    }

                    // With no Code-role property, the ID is displayed.
                    if (string.IsNullOrEmpty(DisplayMember)) DisplayMember = EntityManager.PropertyName_ID;
                }
            }

            // The base call comes after the columns and display member are set, so it sees them.
            base.OnDataSourceChanged(sender, e);
        }

        public event EventHandler<LookupPropertyChangedEventArgs> LookupPropertyChanged
        {
            add
            {
                // Removing before adding keeps a handler that is added twice from being called
                // twice.
                _notify -= value;
                _notify += value;
                // Every listener, not only the new one, is sent the current row's value at once.
                SendFocusedRowChanged();
            }
            remove => _notify -= value;
        }
    }

    /// <summary>
    /// Carries the new lookup ID, or null when the link was cleared or the property is null.
    /// </summary>
    public class LookupPropertyChangedEventArgs : EventArgs
    {
        private readonly object _newValue;

        public LookupPropertyChangedEventArgs(object newValue)
        {
            _newValue = newValue;
        }

        public object NewValue => _newValue;
    }
}

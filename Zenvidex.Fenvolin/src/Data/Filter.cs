/*
 * Holds one saved list filter tied to a form, with its condition stored as XML in an "Expression"
 * column. The condition is loaded lazily through a stored procedure on first read and cached in
 * _expression; assigning it checks that it is valid and marks the object modified. Posting writes
 * the cached condition back into the data row only if it was read or assigned before, so a
 * condition nobody touched is left out of the row. After a save with ApplyOnOpen set, the other
 * filters in the owning list that also show ApplyOnOpen are reloaded.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Compression;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using System.Data;
using System.Data.SqlClient;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Parameters;
using DevExpress.DataAccess.DataSourceSchema;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.QB.Schema.Views;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Data
{
    [
        Caption("Fenvolin_Filters_Filter"),
        ComVisible(false)
    ]
    public sealed class Filter : DataObject, IFilter
    {
        /// <summary>
        /// Cached condition; null means it has been neither loaded nor assigned, and in that case
        /// Posting does not write the Expression column.
        /// </summary>
        private Zenvidex.Fenvolin.QB.Condition _expression;

        [Generator("object_gen")]
        [IsRequired]
        [FieldName("ID")]
        [IsKeyProperty]
        [PropertyRole(PropertyRole.ID)]
        [Caption("Fenvolin_IDSTRING")]
        [ObjectType(SystemObjectTypes.Filters)]
        [Description("Fenvolin_Filters_FilterIdentifierDescription")]
        public IdentityFieldProperty ID { get; }
        [ObjectType(SystemObjectTypes.Forms)]
        [FieldName("FormID")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.Insert)]
        [Caption("Fenvolin_Filters_Form")]
        [Description("Fenvolin_Filters_FormIdentifierDescription")]
        public IdFieldProperty FormID { get; }
        [BindParam("@FormNotation")]
        [FieldName("FormNotation")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.Insert)]
        [Caption("Fenvolin_Filters_Form")]
        [Description("Fenvolin_Filters_FormDescription")]
        public StringFieldProperty FormNotation { get; }
        [FieldName("Notation")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_Notation")]
        [Description("Fenvolin_Filters_FilterNotationDescription")]
        public StringFieldProperty Notation { get; }
        [FieldName("Comment")]
        [IsRequired]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_Comment")]
        [Description("Fenvolin_Filters_FilterCommentDescription")]
        public StringFieldProperty Comment { get; }
        [FieldName("ApplyOnOpen")]
        [IsRequired]
        [DefaultValue(false)]
        [PropertyAccess(PropertyAccess.InsertEdit)]
        [Caption("Fenvolin_Filters_ApplyOnOpen")]
        [Description("Fenvolin_Filters_ApplyFilterOnFormOpenDescription")]
        public BoolFieldProperty ApplyOnOpen { get; }
        public Filter()  : base()
        {
            this.ID = new IdentityFieldProperty(this);
            this.FormID = new IdFieldProperty(this);
            this.FormNotation = new StringFieldProperty(this);
            this.Notation = new StringFieldProperty(this);
            this.Comment = new StringFieldProperty(this);
            this.ApplyOnOpen = new BoolFieldProperty(this);
        }

        public Zenvidex.Fenvolin.QB.Condition Condition
        {
            get
            {
                // Built only once; later reads return the same instance, so changes made to it in
                // place are kept until the next post.
                if (_expression == null)
                {
                    _expression = new Zenvidex.Fenvolin.QB.Condition();
                    // A new item has no stored row yet, so it keeps the empty condition and no
                    // query is run.
                    if (!this.IsNewItem)
                    {
                        object text = null;
                        // Fetches the stored expression by this filter's ID. If the result has no
                        // "Expression" key, or its value is null, the empty condition created
                        // above is returned.
                        KeyValueList keyValueList = this.Application.ProcQuery("Fenvolin_Filters_GetExpression", false, new object[]
                        {
                            "@ID",
                            this.ID.AsLongInt
                        });
                        if (keyValueList.Contains("Expression"))
                        {
                            text = keyValueList["Expression"].Value;
                        }
                        if (text != null)
                        {
                            // The stored value is turned into a string and parsed as XML, and the
                            // result replaces the empty condition.
                            _expression = Zenvidex.Fenvolin.QB.Condition.LoadBizObjectListFilterFromXml(text.ToString());
                        }
                    }
                }
                return _expression;
            }
            set
            {
                // Assigning null resets the cache to an empty condition without calling
                // NotifyModified, so this alone does not mark the object modified.
                if (value == null)
                {
                    _expression = new Zenvidex.Fenvolin.QB.Condition();
                    return;
                }
                // Only a condition that passes IsValidBizObjectListFilter is stored. Otherwise a
                // translated InvalidOperationException is thrown and the cached condition stays as
                // it was.
                if (value.IsValidBizObjectListFilter)
                {
                    _expression = value;
                    NotifyModified(true);
                    return;
                }
                string key = "Fenvolin_The_expression_not_correct";
                throw new InvalidOperationException((string)(Translate)key);
            }
        }
        protected override void Posting()
        {
            base.Posting();
            if (this._expression != null)
            {
                // Serializes the cached condition into the row's Expression column before the base
                // save uses the row.
                this.DataRow["Expression"] = this._expression.SaveBizObjectListFilterToXml();
            }
        }
        protected override void SavedInternal()
        {
            base.SavedInternal();
            // Runs only when this filter was saved with ApplyOnOpen true. It then reloads every
            // other filter in the owning list whose in-memory ApplyOnOpen is also true.
            if (this.ApplyOnOpen.AsBoolean)
            {
                for (int i = 0; i < this.Owner.Count; i++)
                {
                    // Owner is cast to Filters, so an owner of any other type throws
                    // InvalidCastException here.
                    Filter filter = ((Filters)(this.Owner))[i];
                    // Comparing by reference skips this instance, so the object that was just
                    // saved is not reloaded.
                    if (filter.ApplyOnOpen.AsBoolean && filter != this)
                    {
                        filter.Refresh();
                    }
                }
            }
        }
    }
}

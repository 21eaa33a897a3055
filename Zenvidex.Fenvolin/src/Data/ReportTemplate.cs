/*
 * Models one report template record: name, comment, UID, stored template bytes, owning form code,
 * parameter form type and a new-format flag. Each field is a property object bound to a column by
 * its attributes. A new template gets a fresh GUID as its UID and takes the form code from its
 * owner list's FormNotation parameter. Saving is refused while the template has no data.
 */
using System;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Data
{
  [ComVisible(false)]
  [Caption("Vogbit_ReportTemplates_ReportTemplate")]
  public sealed class ReportTemplate : MultiArrangedObject, IReportTemplate
  {
    /// <summary>
    /// Data must be created before NewFormat, because NewFormat is built around the Data property
    /// and would otherwise receive null.
    /// </summary>
    public ReportTemplate()
    {
      this.Name = new StringFieldProperty(this);
      this.Comment = new StringFieldProperty(this);
      this.UID = new StringFieldProperty(this);
      this.Data = new BlobFieldProperty(this);
      this.FormNotation = new StringFieldProperty(this);
      this.ParameterFormType = new StringFieldProperty(this);
      this.NewFormat = new NewReportFormatProperty(this, Data);
    }

    #region Property platts
    /// <summary>
    /// «ID» platts. Наименование поля: ID. Тип поля: INT
    /// </summary>
    [Caption("Vogbit_IDSTRING")]
    [Description("Vogbit_BaseObjectList_IdentifierDescription")]
    [FieldName("ID")]
    [IsKeyProperty]
    [IsRequired]
    [PropertyRole(PropertyRole.ID)]
    [ObjectType(SystemObjectTypes.ReportTemplates)]
    public override IdFieldProperty ID { get { return base.ID; } }
    /// <summary>
    /// «Наименование» platts. Наименование поля: Name. Тип поля: STRING(100)
    /// </summary>
    [FieldName("Name")]
    [IsRequired]
    [Caption("Vogbit_Name")]
    [PropertyRole(PropertyRole.Caption)]
    [Description("Vogbit_ReportTemplates_NameDescription")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    public StringFieldProperty Name { get; private set; }

    /// <summary>
    /// «Комментарий» platts. Наименование поля: Comment. Тип поля: STRING(0)
    /// </summary>
    [Caption("Vogbit_Comment")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [Description("Vogbit_ReportTemplates_CommentDescription")]
    [FieldName("Comment")]
    public StringFieldProperty Comment { get; private set; }

    /// <summary>
    /// «UID» platts. Наименование поля: UID. Тип поля: STRING(50)
    /// </summary>
    [FieldName("UID")]
    [Description("Vogbit_ReportTemplates_UIDDescription")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [PropertyRole(PropertyRole.GUID)]
    [IsRequired]
    [Caption("Vogbit_ObjectParameters_UniqueIdentifier")]
    public StringFieldProperty UID { get; private set; }

    /// <summary>
    /// Данные шаблона. Наименование поля: Data
    /// </summary>
    [IsNullField("DataIsNull")]
    [FieldName("Data")]
    [ModifiedField("DataModified")]
    [Caption("Vogbit_ReportTemplates_Data")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    [IsRequired]
    [RefreshSQL("SELECT Data FROM Views.Templates WHERE ID = @ID")]
    [Description("Vogbit_ReportTemplates_DataDescription")]
    public BlobFieldProperty Data { get; private set; }

    /// <summary>
    /// «Код формы-владельца» platts. Наименование поля: FormNotation. Тип поля: STRING(50)
    /// </summary>
    [Caption("Vogbit_ReportTemplates_FormNotation")]
    [FieldName("FormNotation")]
    public StringFieldProperty FormNotation { get; private set; }

    /// <summary>
    /// «Тип формы параметров» platts. Наименование поля: ParameterFormType. Тип поля: STRING(250)
    /// </summary>
    [Caption("Vogbit_ReportTemplates_ParameterFormType")]
    [FieldName("ParameterFormType")]
    [PropertyAccess(PropertyAccess.InsertEdit)]
    public StringFieldProperty ParameterFormType { get; private set; }

    /// <summary>
    /// «Признак нового формата» platts. Наименование поля: NewFormat
    /// </summary>
    [Caption("Vogbit_Reporting_NewFormatCaption")]
    [FieldName("NewFormat")]
    public NewReportFormatProperty NewFormat { get; private set; }
    #endregion Property platts

    /// <summary>
    /// Runs for new items only, so loaded templates keep their stored UID and FormNotation.
    /// </summary>
    protected internal override void InitializeInternal()
    {
      base.InitializeInternal();

      if (this.IsNewItem)
      {
        // Guid.ToString() gives the 36-character hyphenated form, which fits the STRING(50) UID
        // column.
        this.UID.DirectValue = Guid.NewGuid().ToString();

        // A template created in a list from FormReportTemplates is tied to that list's form. With
        // an empty parameter FormNotation stays unset, which matches the IS NULL filter for
        // general templates in ReportTemplates.BuildQuery.
        if (!string.IsNullOrEmpty(this.Owner.Params[CommonObjectProperties.FormNotation].AsString))
        {
          this.FormNotation.DirectValue = this.Owner.Params[CommonObjectProperties.FormNotation].AsString;
        }
      }
    }

    /// <summary>
    /// Throws before base.Posting when Data is null, so no insert or update runs for a template
    /// without data.
    /// </summary>
    protected override void Posting()
    {
      if (this.Data.IsNull)
      {
        throw new BaseObjectListException(this, Resources.Captions.REPORT_TEMPLATE_REQUIED_DATA);
      }
      base.Posting();
    }
  }
}

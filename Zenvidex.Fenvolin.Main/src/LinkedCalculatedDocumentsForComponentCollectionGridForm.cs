/*
 * Shows, in a banded grid, the calculated documents linked to one component collection given by
 * the CollectionID form parameter. InitializeColumns creates four bands first and then adds one
 * column per property def, attaching each column to a band. GetDataSource yields null until
 * CollectionID is assigned, and OwnerCaption then falls back to the base caption; once a list is
 * loaded it reads the ID back from that list.
 */
namespace Zenvidex.Fenvolin.Main
{
  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Forms;

  [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Main_CalcDocsForLinkedCollectionGridForm_LinkedCalculatedDocuments")]
  [Zenvidex.Fenvolin.Forms.ObjectGridAttributes(false)]
  [Zenvidex.Fenvolin.Forms.DataControlStyleAttribute(Zenvidex.Fenvolin.Base.DataControlStyle.BandedGridView, Zenvidex.Fenvolin.Base.AllowedDataControlStyle.BandedGridView)]
  public class LinkedCalculatedDocumentsForComponentCollectionGridForm
      : Zenvidex.Fenvolin.Forms.ObjectDataViewForm
  {
    public LinkedCalculatedDocumentsForComponentCollectionGridForm(IExtensibleApplication app)
      : base(app)
    {
    }

    protected override void InitializeColumns(BizObjectList module)
    {
      // Calls the base setup before touching the control, so the bands and columns below are added
      // after it.
      base.InitializeColumns(module);

      // Assigned after the base call, so this value stands even if the base set its own.
      this.EditFormType = typeof(LinkedCalculatedDocumentForComponentCollectionEditForm);

      // Лента
      IGridBand column0Band = ((IBandedGridControl)this.DataControl).Bands.Add("Band0");
      // The caption is a resource key string turned into a Translate value by an explicit cast, as
      // for every band and column below.
      column0Band.Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__Band0__COLOR_default_________see_PropertyDef_Caption_________REGION_0";

      // Лента
      IGridBand column1Band = ((IBandedGridControl)this.DataControl).Bands.Add("Band1");
      column1Band.Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__Band1__COLOR_default__________see_PropertyDef_Caption_________REGION_1";

      // Лента
      IGridBand column2Band = ((IBandedGridControl)this.DataControl).Bands.Add("Band2");
      column2Band.Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__Band2__COLOR_default__________see_PropertyDef_Caption_________REGION_2";

      // Лента
      IGridBand column10Band = ((IBandedGridControl)this.DataControl).Bands.Add("Band10");
      column10Band.Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__Band10__COLOR_default_________see_PropertyDef_Caption__________REGION_10";

      { // Колонка
        // The property def is looked up by name in the module; the returned column is cast to
        // IDataColumn for its caption and to IGridColumn for its band, so it must implement both
        // interfaces.
        IGridColumn ObjectKey = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["IsAccepted"]);
        ((IDataColumn)ObjectKey).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__ObjectKey__COLOR_default__________see_PropertyDef_Caption__________REGION_0";
        ObjectKey.Band = column0Band;
      }

      { // Колонка
        IGridColumn Picture = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Notes"]);
        ((IDataColumn)Picture).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__Picture__COLOR_default__________see_PropertyDef_Caption__________REGION_1";
        // Band1 takes four columns, from here through DocNum; DocDate and Notes then go to Band2.
        Picture.Band = column1Band;
      }

      { // Колонка
        IGridColumn PictureKey = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["PictureKey"]);
        ((IDataColumn)PictureKey).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__PictureKey__COLOR_default__________see_PropertyDef_Caption__________REGION_1";
        PictureKey.Band = column1Band;
      }

      { // Колонка
        IGridColumn IconKey = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["IconKey"]);
        ((IDataColumn)IconKey).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__IconKey__COLOR_default__________see_PropertyDef_Caption__________REGION_2";
        IconKey.Band = column1Band;
      }

      { // Колонка
        IGridColumn DocNum = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Number"]);
        ((IDataColumn)DocNum).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__DocNum__COLOR_default__________see_PropertyDef_Caption__________REGION_6";
        DocNum.Band = column1Band;
      }

      { // Колонка
        IGridColumn DocDate = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Date"]);
        ((IDataColumn)DocDate).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__DocDate__COLOR_default__________see_PropertyDef_Caption__________REGION_6";
        DocDate.Band = column2Band;
      }

      { // Колонка
        IGridColumn Notes = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Notes"]);
        ((IDataColumn)Notes).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__Notes__COLOR_default__________see_PropertyDef_Caption__________REGION_9";
        Notes.Band = column2Band;
      }

      { // Колонка
        IGridColumn Comment = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Comment"]);
        ((IDataColumn)Comment).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcDocsForLinkedCollectionGridForm___COLOR_1060__Comment__COLOR_default________see_PropertyDef_Caption___________REGION_10";
        Comment.Band = column10Band;
      }
    }

    protected override Zenvidex.Fenvolin.Data.BizObjectList GetDataSource()
    {
      // With no CollectionID the method returns null and no list is queried; otherwise the value
      // is read as a long integer, so CollectionID 42 calls
      // LinkedCalculatedDocumentsForComponentCollection(42).
      if (this.FormParams.NotAssigned("CollectionID"))
      {
        return null;
      }
      else return this.DataApplication.Inventory.LinkedCalculatedDocumentsForComponentCollection(this.FormParams["CollectionID"].AsLongInt);
    }

    protected override string OwnerCaption 
    {
      get
      {
        // The null check comes first because reading Params of a missing list would throw
        // NullReferenceException.
        if (this.DataSource == null)
        {
          return base.OwnerCaption;
        }
        // The ID comes from the loaded list's own Params, not from FormParams.
        return this.CachedOwnerCaption(this.DataSource.Params["CollectionID"].AsLongInt);
      }
    }
  }
}

/*
 * Fills a banded grid with the specification items found for one component collection, given by
 * the CollectionID form parameter; the detail form's MasterForm attribute points to this class.
 * InitializeColumns creates five bands before any column and then attaches each column to one
 * band, grouping the six value columns in the last one. GetDataSource yields null until
 * CollectionID is assigned, and OwnerCaption falls back to the base caption in that case; once a
 * list is loaded it reads the ID back from the list itself.
 */
namespace Zenvidex.Fenvolin.Main
{
  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Forms;

  [Zenvidex.Fenvolin.Data.CaptionAttribute("Fenvolin_Main_CalcSpecForLinkedCollectionForm_LinkedCalculatedDocumentSpecificationItems")]
  [Zenvidex.Fenvolin.Forms.DataControlStyleAttribute(Zenvidex.Fenvolin.Base.DataControlStyle.BandedGridView, Zenvidex.Fenvolin.Base.AllowedDataControlStyle.BandedGridView)]
  public class LinkedCalculatedDocumentSpecificationItemsGridForm
      : Zenvidex.Fenvolin.Forms.DataViewForm
  {
    public LinkedCalculatedDocumentSpecificationItemsGridForm(IExtensibleApplication app)
      : base(app)
    {
    }

    protected override void InitializeColumns(BizObjectList module)
    {
      // Calls the base setup before touching the control, so the five bands and their columns are
      // added after it.
      base.InitializeColumns(module);

      // Assigned after the base call, so this value stands even if the base set its own.
      this.EditFormType = typeof(LinkedCalculatedDocumentSpecificationItemEditForm);

      // Лента
      IGridBand column0Band = ((IBandedGridControl)this.DataControl).Bands.Add("Band0");
      // Every band and column caption is a resource key string converted to Translate by an
      // explicit cast.
      column0Band.Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__Band0__COLOR_default_________see_PropertyDef_Caption_________REGION_0";

      // Лента
      IGridBand column1Band = ((IBandedGridControl)this.DataControl).Bands.Add("Band1");
      column1Band.Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__Band1__COLOR_default__________see_PropertyDef_Caption_________REGION_1";

      // Лента
      IGridBand column2Band = ((IBandedGridControl)this.DataControl).Bands.Add("Band2");
      column2Band.Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__Band2__COLOR_default__________see_PropertyDef_Caption_________REGION_2";

      // Лента
      IGridBand column3Band = ((IBandedGridControl)this.DataControl).Bands.Add("Band3");
      column3Band.Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__Band3__COLOR_default__________see_PropertyDef_Caption__________REGION_3";

      // Лента
      IGridBand column4Band = ((IBandedGridControl)this.DataControl).Bands.Add("Band4");
      column4Band.Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__Band4__COLOR_default__________see_PropertyDef_Caption__________REGION_4";

      { // Колонка
        // Columns.Add takes a property def found by name in the module; the result is cast to
        // IDataColumn to set the caption and to IGridColumn to set the band, so the column object
        // must implement both interfaces.
        IGridColumn ObjectKey = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["IsAccepted"]);
        ((IDataColumn)ObjectKey).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__ObjectKey__COLOR_default__________see_PropertyDef_Caption__________REGION_0";
        // Band0 holds this single column.
        ObjectKey.Band = column0Band;
      }

      { // Колонка
        // Band1 gets four columns, from here through DocNum, and Band2 then gets DocDate and
        // Notes.
        IGridColumn Picture = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Notes"]);
        ((IDataColumn)Picture).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__Picture__COLOR_default__________see_PropertyDef_Caption__________REGION_1";
        Picture.Band = column1Band;
      }

      { // Колонка
        IGridColumn PictureKey = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["PictureKey"]);
        ((IDataColumn)PictureKey).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__PictureKey__COLOR_default__________see_PropertyDef_Caption__________REGION_1";
        PictureKey.Band = column1Band;
      }

      { // Колонка
        IGridColumn IconKey = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["IconKey"]);
        ((IDataColumn)IconKey).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__IconKey__COLOR_default__________see_PropertyDef_Caption__________REGION_2";
        IconKey.Band = column1Band;
      }

      { // Колонка
        IGridColumn DocNum = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Number"]);
        ((IDataColumn)DocNum).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__DocNum__COLOR_default__________see_PropertyDef_Caption__________REGION_6";
        DocNum.Band = column1Band;
      }

      { // Колонка
        IGridColumn DocDate = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Date"]);
        ((IDataColumn)DocDate).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__DocDate__COLOR_default__________see_PropertyDef_Caption__________REGION_6";
        DocDate.Band = column2Band;
      }

      { // Колонка
        IGridColumn Notes = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Notes"]);
        ((IDataColumn)Notes).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__Notes__COLOR_default__________see_PropertyDef_Caption__________REGION_9";
        Notes.Band = column2Band;
      }

      { // Колонка
        // Comment is the only column placed in Band3.
        IGridColumn Comment = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Comment"]);
        ((IDataColumn)Comment).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__Comment__COLOR_default________see_PropertyDef_Caption___________REGION_10";
        Comment.Band = column3Band;
      }

      { // Колонка
        // Every column from here to the end goes into Band4, each added with its own property def
        // looked up by name in the same way.
        IGridColumn ItemProperty = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["ItemProperty"]);
        ((IDataColumn)ItemProperty).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__ItemProperty__COLOR_default__________see_PropertyDef_Caption__________REGION_10";
        ItemProperty.Band = column4Band;
      }

      { // Колонка
        IGridColumn SpecChangeType = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["SpecChangeType"]);
        ((IDataColumn)SpecChangeType).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__SpecChangeType__COLOR_default_________see_PropertyDef_Caption__________REGION_10";
        SpecChangeType.Band = column4Band;
      }

      { // Колонка
        IGridColumn Amount = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Quantity"]);
        ((IDataColumn)Amount).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__Amount__COLOR_default__________see_PropertyDef_Caption__________REGION_11";
        Amount.Band = column4Band;
      }

      { // Колонка
        IGridColumn SpecDiscAmount = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["SpecDiscAmount"]);
        ((IDataColumn)SpecDiscAmount).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__SpecDiscAmount__COLOR_default_________see_PropertyDef_Caption__________REGION_12";
        SpecDiscAmount.Band = column4Band;
      }

      { // Колонка
        IGridColumn ItemCost = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Cost"]);
        ((IDataColumn)ItemCost).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__ItemCost__COLOR_default__________see_PropertyDef_Caption__________REGION_13";
        ItemCost.Band = column4Band;
      }

      { // Колонка
        // Price is the last column added, which completes Band4.
        IGridColumn Price = (IGridColumn)this.DataControl.Columns.Add(module.PropertyDefs["Price"]);
        ((IDataColumn)Price).Caption = (Zenvidex.Fenvolin.Data.Translate)"Fenvolin_Main_CalcSpecForLinkedCollectionForm___COLOR_1060__Price__COLOR_default__________see_PropertyDef_Caption__________REGION_14";
        Price.Band = column4Band;
      }
    }

    protected override Zenvidex.Fenvolin.Data.BizObjectList GetDataSource()
    {
      // Without CollectionID the method returns null and no query runs; otherwise the value is
      // read as a long integer, so CollectionID 7 calls
      // LinkedCalculatedDocumentSpecificationItemsForComponentCollection(7).
      if (this.FormParams.NotAssigned("CollectionID"))
      {
        return null;
      }
      else return this.DataApplication.Inventory.LinkedCalculatedDocumentSpecificationItemsForComponentCollection(this.FormParams["CollectionID"].AsLongInt);
    }

    protected override string OwnerCaption 
    {
      get
      {
        // Checked first because reading Params on a null list would throw NullReferenceException.
        if (this.DataSource == null)
        {
          return base.OwnerCaption;
        }
        // The ID is taken from the loaded list's own Params rather than from FormParams before it
        // goes to CachedOwnerCaption.
        return this.CachedOwnerCaption(this.DataSource.Params["CollectionID"].AsLongInt);
      }
    }
  }
}

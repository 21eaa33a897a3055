/*
 * Supplies two helpers for record forms, plus small data types they use. QueryExtractor starts
 * from a form, walks up its owner chain to find the enclosing master/detail form and builds a tree
 * of per-form SQL queries linked by field mappings. It can show a dialog for choosing join types
 * and disabled columns, and then merges the tree into one query on a new Query record.
 * SimpleListParams opens a source form as a dialog and adds one record to the target form's data
 * source for each record the user picked there. It raises events before, during and after each
 * save. KeyValue and SimpleListEventArgs carry a name/value pair and the per-item event details.
 */
namespace Zenvidex.Fenvolin.Forms
{
  /// <summary>
  /// Immutable name/value pair that can be used as an IObjectListItem.
  /// </summary>
  public class KeyValue : Zenvidex.Fenvolin.Tools.IObjectListItem
  {
    private readonly string _name;
    private readonly object _value;
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public KeyValue(string name, object value)
    {
      _name = name;
      _value = value;
    }
    public string Name
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return _name;
      }
    }
    public object Value
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return _value;
      }
    }
    /// <summary>
    /// The list-item key is the name alone, so Value has no part in this string.
    /// </summary>
    string Zenvidex.Fenvolin.Tools.IObjectListItem.HashCode
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return Name;
      }
    }
  }
  /// <summary>
  /// Passed to SimpleListParams handlers; NewItem and SourceItem are set through the object
  /// initializer when the event is raised.
  /// </summary>
  public class SimpleListEventArgs : System.EventArgs
  {
    private readonly Zenvidex.Fenvolin.Forms.SimpleListEventType _eventType;
    /// <summary>
    /// Null for NewItemCreating events, because no record has been added yet at that point.
    /// </summary>
    private Zenvidex.Fenvolin.Data.BizObject _newItem;
    private Zenvidex.Fenvolin.Data.BizObject _sourceItem;
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SimpleListEventArgs(Zenvidex.Fenvolin.Forms.SimpleListEventType eventType)
    {
      _eventType = eventType;
    }
    public Zenvidex.Fenvolin.Forms.SimpleListEventType EventType
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return _eventType;
      }
    }
    public Zenvidex.Fenvolin.Data.BizObject NewItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return _newItem;
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        _newItem = value;
      }
    }
    public Zenvidex.Fenvolin.Data.BizObject SourceItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return _sourceItem;
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        _sourceItem = value;
      }
    }
  }
  /// <summary>
  /// Links a target data form and one of its properties to a source form type and property.
  /// CreateNewItem copies values from records picked in the source form into new target records.
  /// </summary>
  public class SimpleListParams
  {
    private readonly Zenvidex.Fenvolin.Base.IPlugInDataForm _form;
    private readonly string _propName;
    private readonly string _srcFormType;
    private readonly string _srcPropName;
    private System.EventHandler<Zenvidex.Fenvolin.Forms.SimpleListEventArgs> _eventHandler;
    /// <summary>
    /// Created on the first CreateNewItem call and reused afterwards, so the source form opens
    /// again with its previous instance.
    /// </summary>
    private Zenvidex.Fenvolin.Base.IPlugInForm _srcForm;
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SimpleListParams(Zenvidex.Fenvolin.Base.IPlugInDataForm form, string propName, string srcFormType, string srcPropName)
    {
      _form = form;
      _propName = propName;
      _srcFormType = srcFormType;
      _srcPropName = srcPropName;
    }
    public event System.EventHandler<Zenvidex.Fenvolin.Forms.SimpleListEventArgs> EventHandler
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      add
      {
        // Removing before adding means a handler subscribed twice is still called only once per
        // event.
        _eventHandler -= value;
        _eventHandler += value;
      }
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      remove
      {
        _eventHandler -= value;
      }
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void NotifyEvent(Zenvidex.Fenvolin.Forms.SimpleListEventType eventType, Zenvidex.Fenvolin.Data.BizObject newItem, Zenvidex.Fenvolin.Data.BizObject sourceItem)
    {
      Zenvidex.Fenvolin.Forms.SimpleListEventArgs args = new Zenvidex.Fenvolin.Forms.SimpleListEventArgs(eventType){NewItem = newItem, SourceItem = sourceItem};
      // With no subscribers the event is silently skipped.
      _eventHandler?.Invoke(this, args);
    }
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CreateNewItem(Zenvidex.Fenvolin.Forms.PlugInFormParams formParams)
    {
      // Obtained through the target form's ExtensibleApplication by type name; the second argument
      // is passed as true.
      if (_srcForm == null)
      {
        _srcForm = ((Zenvidex.Fenvolin.Base.IExtensibleForms)((Zenvidex.Fenvolin.Base.IPlugInForm)_form).ExtensibleApplication).GetForm(_srcFormType, true);
      }
      // A source form that is not a data form has no SelectedItems, so the call ends without
      // adding anything. The cached instance is still kept.
      if (!(_srcForm is Zenvidex.Fenvolin.Base.IPlugInDataForm))
      {
        return;
      }
      _srcForm.OpenForm(formParams);
      // Records are added only when the dialog closes with OK; any other result or a null
      // selection adds nothing.
      if (_srcForm.ShowDialog() == Zenvidex.Fenvolin.Base.PlugInFormShowResult.Ok)
      {
        Zenvidex.Fenvolin.Data.BizObject[] selectedItems = ((Zenvidex.Fenvolin.Base.IPlugInDataForm)_srcForm).SelectedItems;
        if (selectedItems != null)
        {
          for (int i = 0; i < selectedItems.Length; i++)
          {
            // Raised before AddNew, so handlers see only the source record here.
            NotifyEvent(Zenvidex.Fenvolin.Forms.SimpleListEventType.NewItemCreating, null, selectedItems[i]);
            // AddNew is outside the try, so an exception from it is not caught here and ends the
            // whole loop.
            Zenvidex.Fenvolin.Data.BizObject newItem = _form.DataSource.AddNew();
            try
            {
              // Copies the value of source property _srcPropName into target property _propName.
              // Example: if _srcPropName names an Id and _propName a reference field, each new row
              // points to one picked record.
              newItem[_propName].Value = selectedItems[i][_srcPropName].Value;
              // Handlers can still change newItem before it is saved.
              NotifyEvent(Zenvidex.Fenvolin.Forms.SimpleListEventType.NewItemSaving, newItem, selectedItems[i]);
              newItem.Save();
              // Makes the just-saved record the current item of the target form, so after the loop
              // the last saved record is current.
              _form.CurrentItem = newItem;
              NotifyEvent(Zenvidex.Fenvolin.Forms.SimpleListEventType.NewItemSaved, newItem, selectedItems[i]);
              continue;
            }
            catch (System.Exception e)
            {
              // A failure on one record is passed to the Windows Forms thread-exception handler,
              // and the loop goes on with the next selected record.
              System.Windows.Forms.Application.OnThreadException(e);
              continue;
            }
            finally
            {
              // Runs for every record once its try block ends, whether it was saved or failed.
              newItem.Cancel();
            }
          }
        }
      }
    }
  }
  /// <summary>
  /// Builds one merged query from the tree of master/detail forms that contains a given form.
  /// </summary>
  public static class QueryExtractor
  {
    /// <summary>
    /// Returns null without an exception when the root form has no SQL query. It also returns null
    /// with cancelled set to true when the join-type dialog is dismissed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Zenvidex.Fenvolin.Data.Query GetHierarchicalQuery(Zenvidex.Fenvolin.Base.IPlugInForm currentForm, bool showJoinTypesDielog, out bool cancelled)
    {
      cancelled = false;
      // A new Query record is added up front; it is cancelled again on every path that does not
      // return it.
      Zenvidex.Fenvolin.Data.Query query = ((Zenvidex.Fenvolin.Data.DataObjectList<Zenvidex.Fenvolin.Data.Query>)currentForm.ExtensibleApplication.Application.General.Queries((long)-1, Zenvidex.Fenvolin.Data.CatalogOptions.Recursive)).AddNew();
      Zenvidex.Fenvolin.Tools.TreeNode<Zenvidex.Fenvolin.QB.FormQueryData> tree = Zenvidex.Fenvolin.Forms.QueryExtractor.GetDataSourceTree(currentForm);
      // A null tree means the starting form (or its owning multi-form) gave no usable data source,
      // for example one that is not a DataObjectList.
      if (tree == null)
      {
        ((Zenvidex.Fenvolin.Data.BizObject)query).Cancel();
        throw new System.InvalidOperationException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(64348));
      }
      string[] disabledColumns = null;
      // The short-circuit means the dialog is shown only when requested; otherwise disabledColumns
      // stays null for the merge.
      if (showJoinTypesDielog && !Zenvidex.Fenvolin.Forms.QueryExtractor.RequestJoinTypes(tree, currentForm, out disabledColumns))
      {
        ((Zenvidex.Fenvolin.Data.BizObject)query).Cancel();
        cancelled = true;
        return null;
      }
      if (tree.Data.Query == null)
      {
        ((Zenvidex.Fenvolin.Data.BizObject)query).Cancel();
        return null;
      }
      // Prunes child nodes for which FormQueryData.IsQueryInvalid holds, such as detail forms
      // whose query could not be read, before merging.
      tree.RemoveChildNodes(Zenvidex.Fenvolin.QB.FormQueryData.IsQueryInvalid);
      ((Zenvidex.Fenvolin.Data.BaseQuery)query).SqlQuery = Zenvidex.Fenvolin.QB.SqlQuery.MergeQueries(tree, disabledColumns);
      return query;
    }
    /// <summary>
    /// Returns true only when the user confirms with OK. Only then are the join-type edits saved
    /// and the disabled columns read.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool RequestJoinTypes(Zenvidex.Fenvolin.Tools.TreeNode<Zenvidex.Fenvolin.QB.FormQueryData> tree, Zenvidex.Fenvolin.Base.IPlugInForm currentForm, out string[] disabledColumns)
    {
      // Wraps the query tree in a list of join-type records that the grid form edits.
      Zenvidex.Fenvolin.Forms.FormJoinTypeObjects joinTypes = new Zenvidex.Fenvolin.Forms.FormJoinTypeObjects(currentForm.ExtensibleApplication.Application, tree);
      Zenvidex.Fenvolin.Base.IPlugInForm form = ((Zenvidex.Fenvolin.Base.IExtensibleForms)currentForm.ExtensibleApplication).GetNewForm(typeof(Zenvidex.Fenvolin.Forms.JoinTypesGridForm).ToString());
      form.OpenForm(null);
      disabledColumns = null;
      try
      {
        ((Zenvidex.Fenvolin.Base.IPlugInDataForm)form).DataSource = (Zenvidex.Fenvolin.Data.BizObjectList)joinTypes;
        if (form.ShowDialog() != Zenvidex.Fenvolin.Base.PlugInFormShowResult.Ok)
        {
          return false;
        }
        ((Zenvidex.Fenvolin.Data.BizObjectList)joinTypes).SaveAll();
        ((Zenvidex.Fenvolin.Base.IPlugInDataForm)form).DataSource = null;
        disabledColumns = ((Zenvidex.Fenvolin.Forms.JoinTypesGridForm)form).GetDisabledColumns();
      }
      finally
      {
        // The grid form is closed on every path, including the early false return and any
        // exception.
        form.CloseForm();
      }
      return true;
    }
    /// <summary>
    /// Starts from the multi-form whose master is currentForm, if there is one, so a master's own
    /// details are included below it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static Zenvidex.Fenvolin.Tools.TreeNode<Zenvidex.Fenvolin.QB.FormQueryData> GetDataSourceTree(Zenvidex.Fenvolin.Base.IPlugInForm currentForm)
    {
      int detailIndex;
      Zenvidex.Fenvolin.Base.IPlugInMultiForm owner;
      string parentIdFieldName;
      Zenvidex.Fenvolin.Base.IPlugInMultiForm parentMultiForm = Zenvidex.Fenvolin.Forms.QueryExtractor.GetParentMultiForm(currentForm, out detailIndex, out owner, out parentIdFieldName);
      object form = owner;
      if (form == null)
      {
        form = currentForm;
      }
      return Zenvidex.Fenvolin.Forms.QueryExtractor.BuildDataSourceTree(form, null, parentMultiForm, detailIndex, parentIdFieldName);
    }
    /// <summary>
    /// Recursive. With no parentNode it returns the root node; otherwise it attaches the new node
    /// to parentNode and returns null. A form that is skipped adds no node and so no subtree.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static Zenvidex.Fenvolin.Tools.TreeNode<Zenvidex.Fenvolin.QB.FormQueryData> BuildDataSourceTree(object form, Zenvidex.Fenvolin.Tools.TreeNode<Zenvidex.Fenvolin.QB.FormQueryData> parentNode, Zenvidex.Fenvolin.Base.IPlugInMultiForm parentMultiForm, int detailFormNumber, string parentIdFieldName)
    {
      Zenvidex.Fenvolin.Base.IPlugInMultiForm multiForm = form as Zenvidex.Fenvolin.Base.IPlugInMultiForm;
      bool skipDetails = false;
      Zenvidex.Fenvolin.Base.IPlugInDataForm dataForm;
      // A plain data form has no detail forms, so only its own node is built.
      if (multiForm == null)
      {
        skipDetails = true;
        dataForm = form as Zenvidex.Fenvolin.Base.IPlugInDataForm;
      }
      else
      {
        dataForm = multiForm.MasterForm as Zenvidex.Fenvolin.Base.IPlugInDataForm;
      }
      if (dataForm == null)
      {
        return null;
      }
      Zenvidex.Fenvolin.Forms.XtraForm xtraForm = dataForm as Zenvidex.Fenvolin.Forms.XtraForm;
      // A form on which this command is disabled is left out of the tree, together with all its
      // details.
      if (xtraForm != null && xtraForm.CommandDisabled(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(40492)))
      {
        return null;
      }
      Zenvidex.Fenvolin.Data.DataObjectList dataList = dataForm.DataSource as Zenvidex.Fenvolin.Data.DataObjectList;
      if (dataList == null)
      {
        return null;
      }
      System.Collections.Generic.List<Zenvidex.Fenvolin.QB.FormQueryData.Mapping> mappings = null;
      Zenvidex.Fenvolin.QB.SqlQuery sqlQuery;
      string caption;
      System.Type dataType;
      Zenvidex.Fenvolin.Base.IPlugInDataViewForm viewForm;
      Zenvidex.Fenvolin.Tools.TreeNode<Zenvidex.Fenvolin.QB.FormQueryData> node;
      // Mapping is needed only for forms inside a parent multi-form. A detailFormNumber of -1
      // (form not found among the parent's details) leaves mappings null.
      if (parentMultiForm != null && detailFormNumber >= 0)
      {
        mappings = Zenvidex.Fenvolin.Forms.QueryExtractor.ConvertMappings(parentMultiForm.DetailForms[detailFormNumber].Mappings);
        for (int j = 0; j < mappings.Count; j++)
        {
          // A mapping whose master field is this fixed name is redirected to the parent data
          // source's Id property name.
          if (mappings[j].MasterFieldName == j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(60948))
          {
            mappings[j].MasterFieldName = parentIdFieldName;
          }
        }
      }
      sqlQuery = null;
      try
      {
        sqlQuery = dataList.PublicSqlQuery;
      }
      catch (System.NotSupportedException)
      {
        // A data source that cannot supply its SQL still gets a node, with a null query, but its
        // detail forms are not visited.
        skipDetails = true;
      }
      caption = dataForm.DataSource.Caption;
      dataType = dataForm.DataSource.GetType();
      viewForm = dataForm as Zenvidex.Fenvolin.Base.IPlugInDataViewForm;
      // Column captions are rewritten only when the form has a view control whose columns can be
      // matched by name.
      if ((viewForm != null) && (sqlQuery != null))
      {
        Zenvidex.Fenvolin.Base.IDataColumns columns = viewForm.DataControl.Columns;
        Zenvidex.Fenvolin.Data.PropertyDefList propertyDefs = dataForm.DataSource.PropertyDefs;
        foreach (Zenvidex.Fenvolin.QB.SqlQueryColumn queryColumn in sqlQuery.Columns)
        {
          Zenvidex.Fenvolin.Base.IDataColumn column = columns[queryColumn.Name];
          Zenvidex.Fenvolin.Data.PropertyDef propertyDef = propertyDefs[queryColumn.Name];
          // A query column with no visible grid column gets a caption built from the format
          // pattern: the data source caption, a separator, a translated text, then the property
          // caption (or the column name if there is no property definition).
          if (column == null)
          {
            queryColumn.Caption = string.Format
            (
              j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(64620),
              caption,
              j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(51170),
              (Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(51212),
              (object)propertyDef == null ? queryColumn.Name : propertyDef.Caption
            );
          }
          else
          {
            System.Text.StringBuilder captionBuilder = new System.Text.StringBuilder();
            System.Collections.Generic.Stack<string> captions = new System.Collections.Generic.Stack<string>();
            // Pushed first so that it pops last; bands are pushed from innermost to outermost, so
            // they come out outermost first.
            captions.Push(propertyDef == null ? queryColumn.Name : propertyDef.Caption);
            Zenvidex.Fenvolin.Base.IGridColumn gridColumn = column as Zenvidex.Fenvolin.Base.IGridColumn;
            if (gridColumn != null)
            {
              for (Zenvidex.Fenvolin.Base.IGridBand band = gridColumn.Band; band != null; band = band.ParentBand)
              {
                captions.Push(band.Caption);
              }
            }
            // When no band was found, a translated default label is pushed so the caption still
            // has a middle part.
            if (captions.Count < 2)
            {
              captions.Push((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(64654));
            }
            captionBuilder.Append(caption);
            // Example: data source "Orders", bands Main > Amounts, property "Total" give "Orders",
            // then "Main", "Amounts" and "Total", each part preceded by the separator.
            while (captions.Count > 0)
            {
              captionBuilder.Append(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(51170));
              captionBuilder.Append(captions.Pop());
            }
            queryColumn.Caption = captionBuilder.ToString();
          }
        }
      }
      node = new Zenvidex.Fenvolin.Tools.TreeNode<Zenvidex.Fenvolin.QB.FormQueryData>(parentNode, new Zenvidex.Fenvolin.QB.FormQueryData(caption, sqlQuery, mappings, dataType));
      // skipDetails is false only when form is a multi-form whose SQL could be read, so multiForm
      // is not null here.
      if (!skipDetails)
      {
        Zenvidex.Fenvolin.Base.IPlugInDetailForms detailForms = multiForm.DetailForms;
        for (int index = 0; index < detailForms.Count; index++)
        {
          Zenvidex.Fenvolin.Base.IPlugInDetailForm detailForm = detailForms[index];
          if (detailForm.PlugInForm != null)
          {
            string idFieldName = null;
            // Each detail receives this data source's Id property name (or null), which its
            // fixed-name mappings will point to.
            Zenvidex.Fenvolin.Data.PropertyDef idProperty = dataForm.DataSource.PropertyDefs[Zenvidex.Fenvolin.Data.PropertyRole.ID];
            if (idProperty != null)
            {
              idFieldName = idProperty.Name;
            }
            // The return value is ignored, because a non-null parent node makes the call attach
            // its node directly.
            Zenvidex.Fenvolin.Forms.QueryExtractor.BuildDataSourceTree(detailForm.PlugInForm, node, multiForm, index, idFieldName);
          }
        }
      }
      if (parentNode == null)
      {
        return node;
      }
      parentNode.ChildNodes.Add(node);
      return null;
    }
    /// <summary>
    /// Returns the nearest owning multi-form that holds currentForm (or currentForm's owning
    /// multi-form) as a detail, or null. It also returns that detail's index, any multi-form that
    /// has currentForm as master, and the parent's Id field name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static Zenvidex.Fenvolin.Base.IPlugInMultiForm GetParentMultiForm(Zenvidex.Fenvolin.Base.IPlugInForm currentForm, out int index, out Zenvidex.Fenvolin.Base.IPlugInMultiForm owner, out string parentIdFieldName)
    {
      // These defaults (-1, null, null) are what callers get when there is no parent multi-form.
      index = -1;
      owner = null;
      parentIdFieldName = null;
      Zenvidex.Fenvolin.Base.IPlugInForm ownerForm = currentForm.OwnerForm;
      if (ownerForm == null)
      {
        return null;
      }
      Zenvidex.Fenvolin.Base.IPlugInMultiForm multiForm = ownerForm as Zenvidex.Fenvolin.Base.IPlugInMultiForm;
      // Climbs owner forms past non-multi-forms and past multi-forms whose master is currentForm.
      // It stops at the first multi-form that holds currentForm in some other role, or at the top
      // of the chain.
      for (; ownerForm != null && (multiForm == null || multiForm.MasterForm == currentForm); ownerForm = ownerForm.OwnerForm, multiForm = ownerForm as Zenvidex.Fenvolin.Base.IPlugInMultiForm)
      {
        // currentForm is never updated, so if several owners have it as master, the outermost of
        // them is kept.
        if (multiForm != null && multiForm.MasterForm == currentForm)
        {
          owner = multiForm;
        }
      }
      // Reached when the chain ran out without finding a parent multi-form. owner can still be
      // set, and GetDataSourceTree then starts from it.
      if (multiForm == null)
      {
        return null;
      }
      // The detail to look for is the multi-form wrapping currentForm if one exists, since that is
      // what the parent lists as its detail.
      Zenvidex.Fenvolin.Base.IPlugInForm detailForm = (Zenvidex.Fenvolin.Base.IPlugInForm)owner ?? currentForm;
      Zenvidex.Fenvolin.Base.IPlugInDataForm masterForm;
      // If several details match, the last one wins; if none match, index stays -1 and no mappings
      // are applied.
      for (int i = 0; i < multiForm.DetailForms.Count; i++)
      {
        if (multiForm.DetailForms[i].PlugInForm == detailForm)
        {
          index = i;
        }
      }
      masterForm = multiForm.MasterForm as Zenvidex.Fenvolin.Base.IPlugInDataForm;
      if (masterForm != null)
      {
        // A master data form with no data source stops query building with an
        // InvalidOperationException.
        if (masterForm.DataSource == null)
        {
          throw new System.InvalidOperationException((string)(Zenvidex.Fenvolin.Data.Translate)j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(64730));
        }
        Zenvidex.Fenvolin.Data.PropertyDef idProperty = masterForm.DataSource.PropertyDefs[Zenvidex.Fenvolin.Data.PropertyRole.ID];
        if (idProperty != null)
        {
          parentIdFieldName = idProperty.Name;
        }
      }
      return multiForm;
    }
    /// <summary>
    /// Copies master/detail field-name pairs in their original order into mutable Mapping objects,
    /// so the fixed-name redirect can change them without touching the form's own mappings.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static System.Collections.Generic.List<Zenvidex.Fenvolin.QB.FormQueryData.Mapping> ConvertMappings(Zenvidex.Fenvolin.Base.IMasterDetailMappings mappings)
    {
      if (mappings == null)
      {
        throw new System.ArgumentNullException(j5wkyNJoEQPLa8Rspw.HRi1oSK7k1NQfXUmwB.jaF3pdf1Vb(64908));
      }
      System.Collections.Generic.List<Zenvidex.Fenvolin.QB.FormQueryData.Mapping> result = new System.Collections.Generic.List<Zenvidex.Fenvolin.QB.FormQueryData.Mapping>(mappings.Count);
      for (int i = 0; i < mappings.Count; i++)
      {
        result.Add(new Zenvidex.Fenvolin.QB.FormQueryData.Mapping(mappings[i].MasterFieldName, mappings[i].DetailFieldName));
      }
      return result;
    }
  }
}

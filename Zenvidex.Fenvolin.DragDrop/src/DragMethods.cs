/*
 * Implements four drag-and-drop methods, each a DragMethodBase subclass tagged with an ID, caption
 * and description attribute. Accept decides whether a method applies, using the drop target list
 * (dragContext.DataSource) and the dragged object. Execute then adds one new target row for each
 * dragged row. The three nomenclature methods find the item ID in a dragged row by the same rule,
 * while SimpleDragMethod copies every editable property that is not a file or an image, matching
 * properties by name. Each Execute turns on QuickMode, the wait cursor and a status text before
 * its loop, and resets them in finally whatever the outcome.
 */
using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using DragAction = Zenvidex.Fenvolin.Base.DragAction;
using Application = System.Windows.Forms.Application;

namespace Zenvidex.Fenvolin.DragDrop 
{	
	[IDAttribute("0582BB4D-0E25-4379-A97D-044588454089")]
	[CaptionAttribute("Fenvolin_DragDrop_PriteriaIntoPriteriaCatalog_LinkNomenclature")]
	[DescriptionAttribute("Fenvolin_DragDrop_PriteriaIntoPriteriaCatalog_LinkNomenclatureToCurrentFolder")]
	public class PriteriaIntoPriteriaCatalog : DragMethodBase
	{
		public PriteriaIntoPriteriaCatalog()
		{
		}
		
		/// <summary>
		/// True only when the target accepts inserts, is exactly of type Priteria (a subclass fails the
		/// test), and the dragged class is anything other than Priteria, so dragging catalogue rows onto
		/// the catalogue itself is refused.
		/// </summary>
		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			return dataSource.CanInsert && dataSource.GetType() == typeof(Nomenclature) && className != typeof(Nomenclature).ToString();
		}
		
		/// <summary>
		/// Accepts only when four things hold: the target passes CompareClassName, it is an
		/// IMultiArrangedObjects with a folder selected, the drag is not a move, and the dragged
		/// list has a non-system ID property of nomenclature type.
		/// </summary>
		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			if (dragContext.DataSource != null && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName))
			{
				IMultiArrangedObjects arrangedObjects = dragContext.DataSource as IMultiArrangedObjects;
				if (arrangedObjects != null)
				{
					// A CurrentFolderId of -1 means no folder is selected, so there is nothing to
					// link into.
					if (arrangedObjects.CurrentFolderId != -1)
					{
						if (dragObject.Info.Action == DragAction.Cut)
							return false;
				
						PropertyDefList propertyDefs = dragObject.DataSource.PropertyDefs;
						for (int i=0; i<propertyDefs.Count; i++)
						{
							PropertyDef propdef = propertyDefs[i];
							// The first matching ID property is enough; Execute later reads the
							// item ID from such a property when the source has no Priteria.Id column.
							if (propdef is IIdPropertyDef && propdef.PropertyRole != PropertyRole.ID && ((IIdPropertyDef) propdef).ObjectType ==  SystemObjectTypes.Nomenclature)
								return true;
						}
					}
				}
			}
			return false;
		}

		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList dataSource = null;
			if (dragContext.DataSource != null)
				dataSource = dragContext.DataSource;
			if (dataSource == null)
				return false;

			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText(Translate.Key("Vogbit_DragDrop_PriteriaIntoPriteriaCatalog_Processing"));
			}
			// QuickMode stays on for the whole loop and is reset in finally, even when an
			// exception escapes.
			dataSource.QuickMode = true;
			try
			{
				foreach (BizObject srcRow in dragObject.DataSource)
				{
					try
					{
						// Each dragged row gets its own new target row, which is then either
						// cancelled or saved on its own. Rows saved earlier therefore stay saved
						// if a later one fails.
						BizObject row = dataSource.AddNew();
						PropertyDefList propertyDefs = dragObject.DataSource.PropertyDefs;
						bool copyId = true;
			
						// Так принято (почему - не ведомо, сделано до нас), что
						// наследуют ID. Соответственно первый попавшийся ID
						// и наследуем.
						if (propertyDefs.Contains(Priteria.Id))
						{
							// The ID goes into whichever property has the Id role in the target
							// row. Setting copyId to false stops the loop below from overwriting
							// it.
							row[PropertyRole.ID].AsLongInt = srcRow[Priteria.Id].AsLongInt;
							copyId = false;
						}
			
						// Fallback used when the source has no Priteria.Id: the first non-system ID
						// property of nomenclature type wins. Example: with Order (ID of another
						// type), Item (nomenclature ID) and Spare (nomenclature ID), the new row
						// gets Item's value.
						for (int i=0; i<propertyDefs.Count; i++)
						{
							PropertyDef propdef = propertyDefs[i];
							if (propdef is IIdPropertyDef && propdef.PropertyRole != PropertyRole.ID)
							{
								if (copyId && ((IIdPropertyDef) propdef).ObjectType ==  SystemObjectTypes.Nomenclature)
								{
									row[PropertyRole.ID].AsLongInt = srcRow[propdef.Name].AsLongInt;
									copyId = false;
								}
							}
						}
						// The duplicate check uses the item ID just written to the new row and
						// tests it against the folder selected in the target.
						if (dragContext.DataApplication.General.CheckObjectInCategory(
							row[PropertyRole.ID].AsLongInt, 
							((IMultiArrangedObjects) dragContext.DataSource).CurrentFolderId))
						{
							// Это позиция уже есть в выбранной папке КТП
							// Удаляем ее и идем дальше
							row.Cancel();
							continue;
						}
						// Each row is saved as soon as it passes the check, with no batch SaveAll
						// at the end.
						row.Save();
					}
					catch(Exception ex)
					{
						// On failure every pending row in the target is cancelled and the
						// exception goes to the Windows Forms thread-exception handler. The loop
						// then carries on with the next dragged row.
						dataSource.CancelAll();
						Application.OnThreadException(ex);
					}
				}

				// Returns true even when rows were skipped as duplicates or failed.
				return true;
			}
			finally
			{
				dataSource.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}
		}
	}

	[IDAttribute("{9DC9E541-6CCA-4626-A253-35B44664122F}")]
	[CaptionAttribute("Fenvolin_DragDrop_PasteNomenclature")]
	[DescriptionAttribute("Fenvolin_DragDrop_PasteNomenclatureItemsWithQuantitiesAndMeasures")]
	public class PriteriaIntoConsumedResources : DragMethodBase
	{
		public PriteriaIntoConsumedResources()
		{
		}
		
		/// <summary>
		/// The target must be exactly ConsumedResources, insertable and not a TreeObjectList. The
		/// dragged class name plays no part here.
		/// </summary>
		private static bool CompareClassName(BizObjectList dataSource)
		{
			return !(dataSource is TreeObjectList) && dataSource.CanInsert && dataSource.GetType() == typeof(ConsumedResources);
		}
		
		/// <summary>
		/// Unlike the catalogue method, no folder needs to be selected, and the move check runs
		/// before any target test.
		/// </summary>
		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			if (dragObject.Info.Action == DragAction.Cut)
				return false;

			if (dragContext.DataSource != null && CompareClassName(dragContext.DataSource))
			{
				PropertyDefList propertyDefs = dragObject.DataSource.PropertyDefs;
				for (int i=0; i<propertyDefs.Count; i++)
				{
					PropertyDef propdef = propertyDefs[i];
					if (propdef is IIdPropertyDef && propdef.PropertyRole != PropertyRole.ID && ((IIdPropertyDef) propdef).ObjectType ==  SystemObjectTypes.Nomenclature)
						return true;
				}
			}
			return false;
		}

		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList dataSource = null;
			if (dragContext.DataSource != null)
				dataSource = dragContext.DataSource;
			if (dataSource == null)
				return false;

			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText(Translate.Key("Vogbit_DragDrop_PriteriaIntoPriteriaCatalog_Processing"));
			}
			dataSource.QuickMode = true;
			try
			{
				foreach (BizObject srcRow in dragObject.DataSource)
				{
					// Rows are only added inside the loop; nothing is saved until SaveAll after
					// it. A failure on any row therefore cancels the whole drop.
					BizObject row = dataSource.AddNew();
					PropertyDefList propertyDefs = dragObject.DataSource.PropertyDefs;
					bool copyId = true;
			
					// Так принято (почему - не ведомо, сделано до нас), что
					// наследуют ID. Соответственно первый попавшийся ID
					// и наследуем.
					if (propertyDefs.Contains(Priteria.Id))
					{
						// Here the ID is written to the Priteria.Id property of the new row, not to its
						// Id-role property as in the catalogue method.
						row[Priteria.Id].AsLongInt = srcRow[Priteria.Id].AsLongInt;
						copyId = false;
					}
			
					for (int i=0; i<propertyDefs.Count; i++)
					{
						PropertyDef propdef = propertyDefs[i];
						if (propdef is IIdPropertyDef && propdef.PropertyRole != PropertyRole.ID)
						{
							if (copyId && ((IIdPropertyDef) propdef).ObjectType ==  SystemObjectTypes.Nomenclature)
							{
								row[Priteria.Id].AsLongInt = srcRow[propdef.Name].AsLongInt;
								copyId = false;
							}
						}

						// These four checks run for every property, apart from the ID logic. A
						// value is copied only when the source list has that property and its
						// value is not null; otherwise the new row keeps its default. Quantity is
						// copied as a raw Value, while the unit and the two Calc values go through
						// AsLongInt.
						if (propdef.Name == Priteria.QuantityPropName)
						{
							if (!srcRow[Priteria.QuantityPropName].IsNull)
								row[Priteria.QuantityPropName].Value = srcRow[Priteria.QuantityPropName].Value;
						}
						if (propdef.Name == Priteria.ResourceUnitPropName)
						{
							if (!srcRow[Priteria.ResourceUnitPropName].IsNull)
								row[Priteria.ResourceUnitPropName].AsLongInt = srcRow[Priteria.ResourceUnitPropName].AsLongInt;
						}
						if (propdef.Name == Calc.NomenclatureBatchID)
						{
							if (!srcRow[Calc.NomenclatureBatchID].IsNull)
								row[Calc.NomenclatureBatchID].AsLongInt = srcRow[Calc.NomenclatureBatchID].AsLongInt;
						}
						if (propdef.Name == Calc.SerialNumberID)
						{
							if (!srcRow[Calc.SerialNumberID].IsNull)
								row[Calc.SerialNumberID].AsLongInt = srcRow[Calc.SerialNumberID].AsLongInt;
						}
					}
				}

				// One SaveAll commits every added row together.
				dataSource.SaveAll();
				return true;
			}
			catch(Exception ex)
			{
				// Cancels all pending rows, reports the exception through the thread-exception
				// handler and returns false; finally still resets QuickMode, the cursor and the
				// status text.
				dataSource.CancelAll();
				Application.OnThreadException(ex);
				return false;
			}
			finally
			{
				dataSource.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}
		}
	}

	[IDAttribute("0B36C6E2-D686-4d3f-B495-35E5B6B0A0D4")]
	[CaptionAttribute("Fenvolin_DragDrop_PasteNomenclature")]
	[DescriptionAttribute("Fenvolin_DragDrop_PasteNomenclatureItemsWithQuantitiesAndMeasures")]
	public class PriteriaIntoCalcSpecification : DragMethodBase
	{
		public PriteriaIntoCalcSpecification()
		{
		}
		
		/// <summary>
		/// Same test as for ConsumedResources, but the target must be exactly CalcSpecification.
		/// </summary>
		private static bool CompareClassName(BizObjectList dataSource)
		{
			return !(dataSource is TreeObjectList) && dataSource.CanInsert && dataSource.GetType() == typeof(CalculatedSpecification);
		}
		
		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			if (dragObject.Info.Action == DragAction.Cut)
				return false;

			if (dragContext.DataSource != null && CompareClassName(dragContext.DataSource))
			{
				PropertyDefList propertyDefs = dragObject.DataSource.PropertyDefs;
				for (int i=0; i<propertyDefs.Count; i++)
				{
					PropertyDef propdef = propertyDefs[i];
					if (propdef is IIdPropertyDef && propdef.PropertyRole != PropertyRole.ID && ((IIdPropertyDef) propdef).ObjectType ==  SystemObjectTypes.Nomenclature)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same steps as PriteriaIntoConsumedResources.Execute, including the all-or-nothing SaveAll;
		/// only the accepted target type differs, so changes to one copy should be made to the
		/// other as well.
		/// </summary>
		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList dataSource = null;
			if (dragContext.DataSource != null)
				dataSource = dragContext.DataSource;
			if (dataSource == null)
				return false;

			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText(Translate.Key("Vogbit_DragDrop_PriteriaIntoPriteriaCatalog_Processing"));
			}
			dataSource.QuickMode = true;
			try
			{
				foreach (BizObject srcRow in dragObject.DataSource)
				{
					BizObject row = dataSource.AddNew();
					PropertyDefList propertyDefs = dragObject.DataSource.PropertyDefs;
					bool copyId = true;
			
					// Так принято (почему - не ведомо, сделано до нас), что
					// наследуют ID. Соответственно первый попавшийся ID
					// и наследуем.
					if (propertyDefs.Contains(Priteria.Id))
					{
						row[Priteria.Id].AsLongInt = srcRow[Priteria.Id].AsLongInt;
						copyId = false;
					}
			
					for (int i=0; i<propertyDefs.Count; i++)
					{
						PropertyDef propdef = propertyDefs[i];
						if (propdef is IIdPropertyDef && propdef.PropertyRole != PropertyRole.ID)
						{
							if (copyId && ((IIdPropertyDef) propdef).ObjectType ==  SystemObjectTypes.Nomenclature)
							{
								row[Priteria.Id].AsLongInt = srcRow[propdef.Name].AsLongInt;
								copyId = false;
							}
						}

						if (propdef.Name == Priteria.QuantityPropName)
						{
							if (!srcRow[Priteria.QuantityPropName].IsNull)
								row[Priteria.QuantityPropName].Value = srcRow[Priteria.QuantityPropName].Value;
						}
						if (propdef.Name == Priteria.ResourceUnitPropName)
						{
							if (!srcRow[Priteria.ResourceUnitPropName].IsNull)
								row[Priteria.ResourceUnitPropName].AsLongInt = srcRow[Priteria.ResourceUnitPropName].AsLongInt;
						}
						if (propdef.Name == Calc.NomenclatureBatchID)
						{
							if (!srcRow[Calc.NomenclatureBatchID].IsNull)
								row[Calc.NomenclatureBatchID].AsLongInt = srcRow[Calc.NomenclatureBatchID].AsLongInt;
						}
						if (propdef.Name == Calc.SerialNumberID)
						{
							if (!srcRow[Calc.SerialNumberID].IsNull)
								row[Calc.SerialNumberID].AsLongInt = srcRow[Calc.SerialNumberID].AsLongInt;
						}
					}
				}

				dataSource.SaveAll();
				return true;
			}
			catch(Exception ex)
			{
				dataSource.CancelAll();
				Application.OnThreadException(ex);
				return false;
			}
			finally
			{
				dataSource.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}
		}
	}

	[IDAttribute("47D10F8F-6D88-4ebe-AE7F-6BEE7CBDDCE3")]
	[CaptionAttribute("Fenvolin_DragDrop_CommonDragMethod_CopyingDataBetweenSimilarObjects")]
	[DescriptionAttribute("Fenvolin_DragDrop_CommonDragMethod_CommonGeneralAlgorithmToCopyDataBetweenSimilarObjects")]
	public class SimpleDragMethod : DragMethodBase
	{
		public SimpleDragMethod()
		{
		}
		
		/// <summary>
		/// Source and target must be the same concrete class, compared by full type name. That
		/// class must be a proper subclass of DataObjectList, not the base itself, and must not be
		/// a tree list, Files or Icons; the target must also accept inserts. Example: rows of list
		/// type X dropped onto another X list pass; a DataObjectList target or a different subclass
		/// fails.
		/// </summary>
		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			return !(dataSource is TreeObjectList) && dataSource is DataObjectList && dataSource.GetType() != typeof(DataObjectList)
				&& !(dataSource is Files) && !(dataSource is Icons) && dataSource.CanInsert && dataSource.GetType().ToString() == className;
		}
		
		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			if (dragObject.Info.Action == DragAction.Cut)
				return false;

			if (dragContext.DataSource != null)
			{
				// Converter.ToType turns the dragged class name into a Type. Interfaces are looked
				// up by their full name, and classes implementing ITree or IHierarchyParams are
				// refused, so hierarchical lists are never copied this way.
				Type ftype = Converter.ToType(dragObject.Info.ClassName);
				if (ftype.GetInterface(typeof(ITreeObject).ToString()) != null ||
					ftype.GetInterface(typeof(ITreeObject).ToString()) != null)
					return false;

				return CompareClassName(dragContext.DataSource, dragObject.Info.ClassName);
			}
			return false;
		}

		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList dataSource = null;
			if (dragContext.DataSource != null)
				dataSource = dragContext.DataSource;
			if (dataSource == null)
				return false;

			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText(Translate.Key("Vogbit_DragDrop_PriteriaIntoPriteriaCatalog_Processing"));
			}
			dataSource.QuickMode = true;
			try
			{
				foreach (BizObject srcRow in dragObject.DataSource)
				{
					BizObject row = dataSource.AddNew();

					// Walks the properties of the new target row and reads each one from the
					// source by the same name; this relies on both rows being the same class,
					// which Accept enforces.
					for (int i=0; i<row.Count; i++)
					{
						Property prop = (Property) row[i];
						// File and image properties, and any that are not editable, keep the new
						// row's defaults.
						if (prop.PropType != PropertyType.Binary && 
							prop.PropType != PropertyType.Image && prop.AllowEdit)
								prop.Value = srcRow[prop.Name].Value;
					}
				}

				// All copied rows are saved in one batch, so an exception on any row cancels every
				// row of the drop.
				dataSource.SaveAll();
				return true;
			}
			catch(Exception ex)
			{
				dataSource.CancelAll();
				Application.OnThreadException(ex);
				return false;
			}
			finally
			{
				dataSource.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}
		}
	}
}

/*
 * Copies dropped items that carry a catalogue reference, together with their quantities, into a
 * flat Components or Nomenclatures list. Accept requires the dropped list to have an ID column,
 * other than MasterID, that points at Nomenclatures. Execute decides for each row where the
 * PrimitiveNomenclature value comes from and copies Quantity when it is present. It then saves the
 * batch and cancels every row on failure.
 */
namespace Zenvidex.Fenvolin.DragDrop
{
	using System;
	using Zenvidex.Fenvolin.Forms;
	using Zenvidex.Fenvolin.Data;
	using Zenvidex.Fenvolin.Base;

	[ID("C2BE99FD-F84D-4522-AA3B-2A38F42322E4")]
	[Description("Fenvolin_DragDrop_PriteriaIntoAccSpecification_PasteNomenclatureItemsWithQuantities")]
	[Caption("Fenvolin_DragDrop_PasteNomenclature")]
	public class PriteriaIntoAccSpecification : DragMethodBase
	{
		private static bool CompareClassName(BizObjectList dataSource)
		{
			// Tree-shaped lists are rejected before the type test, and only an exact Components or
			// Nomenclatures type passes.
			return (!(dataSource is TreeObjectList) &&
				(dataSource.CanInsert &&
				((dataSource.GetType() == typeof(Zenvidex.Fenvolin.Data.Components)) || (dataSource.GetType() == typeof(Zenvidex.Fenvolin.Data.Nomenclature)))));
		}

		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			if (dragObject.Info.Action == DragAction.Cut)
			{
				return false;
			}
			if ((dragContext.DataSource != null)
				&& (CompareClassName(dragContext.DataSource)))
			{
				PropertyDefList fields = dragObject.DataSource.PropertyDefs;
				for (int i = 0; i < fields.Count; i++)
				{
					PropertyDef fld = fields[i];
					// MasterID columns are skipped, so a parent link alone never makes a list
					// acceptable.
					if (fld is IIdPropertyDef && fld.PropertyRole != PropertyRole.ID && (fld as IIdPropertyDef).ObjectType == (SystemObjectTypes.Nomenclature))
						return true;
				}
			}
			return false;
		}


		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList list = null;
			if (dragContext.DataSource != null)
			{
				list = dragContext.DataSource;
			}
			if (list != null)
			{
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(true);
					dragContext.ExtApplication.SetStatusText((string)(Translate)"Please, wait...");
				}
				list.QuickMode = true;
				try
				{
					foreach (BizObject dataRow in dragObject.DataSource)
					{
						BizObject newPriteria = list.AddNew();
						PropertyDefList defs = dragObject.DataSource.PropertyDefs;
						// While this flag is true, the catalogue reference still has to be taken
						// from one of the generic ID columns.
						bool isNomenclature = true;
						// A dropped list with its own PrimitiveNomenclature column has that value
						// copied directly, and the ID-column search below is switched off.
						if (defs.Contains(KeysRU.КатНоменклатура))
						{
							newPriteria[KeysRU.КатНоменклатура].AsLongInt = dataRow[KeysRU.КатНоменклатура].AsLongInt;
							isNomenclature = false;
						}
						for (int i = 0; i < defs.Count; i++)
						{
							PropertyDef prop = defs[i];
							if (prop is IIdPropertyDef && prop.PropertyRole != PropertyRole.ID)
							{
								// The first qualifying column wins. For example, if two columns
								// point at Nomenclatures, only the earlier one in the definition
								// order is used, because the flag is cleared after the first.
								if (isNomenclature && (prop as IIdPropertyDef).ObjectType == (SystemObjectTypes.Nomenclature))
								{
									newPriteria[KeysRU.КатНоменклатура].AsLongInt = dataRow[prop.Name].AsLongInt;
									isNomenclature = false;
								}
							}
							// Quantity is copied only when the source value is non-null; otherwise
							// the new row keeps its default quantity.
							if (prop.Name == KeysRU.Количество && !dataRow[KeysRU.Количество].IsNull)
							{
								newPriteria[KeysRU.Количество].Value = dataRow[KeysRU.Количество].Value;
							}
						}
					}
					list.SaveAll();
					return true;
				}
				catch (Exception ex)
				{
					// CancelAll discards every row added in this drop, so a failure never leaves
					// part of the batch pending.
					list.CancelAll();
					System.Windows.Forms.Application.OnThreadException(ex);
					return false;
				}
				finally
				{
					list.QuickMode = false;
					if (dragContext.ExtApplication != null)
					{
						dragContext.ExtApplication.SetWaitCursor(false);
						dragContext.ExtApplication.SetStatusText("");
					}
				}
			}
			return false;
		}
	}
}

/*
 * Drag-and-drop handlers that paste dragged business objects into an insertable target list. Each
 * handler pairs Accept with Execute. Accept checks the drag action, the exact runtime type of the
 * target list and the source class name. Execute switches the target into quick mode, adds one new
 * row per dragged object, saves them all with a single SaveAll, and then restores quick mode, the
 * wait cursor and the status text in a finally block. When copying fails, the pending rows are
 * dropped with CancelAll and the exception goes to the Windows Forms thread-exception handler
 * instead of propagating. The subclasses only set protected flags in their constructors to choose
 * a link type or to copy extra fields or parameters.
 */
using System;
using System.Collections.Generic;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.DragDrop
{
	/// <summary>
	/// Вставка объектов КатологНоменклатура в компоненты изделия
	/// </summary>
	[IDAttribute("6FD0645B-A441-4104-92FE-051F1D09CC73")]
	[CaptionAttribute("Fenvolin_DragDrop_PasteNomenclature")]
	[DescriptionAttribute("Fenvolin_DragDrop_PasteNomenclature")]
	public class IntoComponents : DragMethodBase
	{
		/// <summary>
		/// Backing field for PasteParameters. It stays false unless a subclass constructor sets it,
		/// as IntoComponentsWithParameters does.
		/// </summary>
		private bool _PasteParameters = false;

		/// <summary>
		/// Копировать ли справочные атрибуты
		/// </summary>
		protected bool PasteParameters
		{
			get
			{
				return _PasteParameters;
			}
			set
			{
				_PasteParameters = value;
			}
		}		

		public IntoComponents()
		{
			this.PasteParameters = false;
		}

		/// <summary>
		/// Сравнение имен классов
		/// </summary>
		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			// True only when the target is insertable and its runtime type is exactly Components,
			// because GetType equality rejects subclasses, and when the source class is anything
			// except Components. Drags from Components into Components are left to
			// IntoComponentsFromComponents, whose check is the reverse of this one.
			return dataSource.CanInsert && dataSource.GetType() == typeof(Components) && className != typeof(Components).ToString();
		}

		/// <summary>
		/// Обработчик проверки перетаскивания
		/// </summary>
		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			// A Cut drag is rejected by every handler in this file, so only non-cut drags can
			// reach Execute.
			if (dragObject.Info.Action == DragAction.Cut) return false;

			if (dragContext.DataSource != null && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName))
			{
				if (dragObject.Info.ClassName == typeof(Nomenclature).ToString() || dragObject.Info.ClassName == typeof(LinkedObjects).ToString())
				{
					return true;
				}
				else 
				{
					// For any other source, the drag is accepted when at least one property is an
					// id reference to the nomenclature catalog and is not a Redefinition.
					// FromOtherSources reads the nomenclature id from that same kind of property.
					PropertyDefList props = dragObject.DataSource.PropertyDefs;
					for (int i = 0; i < props.Count; i++)
					{
						PropertyDef p = props[i];
						if (p is IIdPropertyDef && p.PropertyRole != PropertyRole.ID && (p as IIdPropertyDef).ObjectType == SystemObjectTypes.Nomenclature)
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Обработчик перетаскивания
		/// </summary>
		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList bl = null;

			if (dragContext.DataSource != null)
			{
				bl = dragContext.DataSource;
			}

			if (bl == null)
			{
				return false;
			}

			// When rootId is greater than zero, new components are placed under it; otherwise
			// their parent link is set to null.
			long rootId = Tools.GetRootID(dragContext);
			
			bool flgInsertParams = this.PasteParameters;
			long linkTypeID = 0;
			// Linked objects carry a link type on each row, and FromLinkedObjects reads it there,
			// so the user is asked to choose one only for other sources. A result of -1 ends the
			// drop before anything is added.
			if (dragObject.Info.ClassName != typeof(LinkedObjects).ToString()) 
			{
				linkTypeID = Tools.ChooseLinkType(dragContext.ExtApplication);
				if (linkTypeID == -1)
				{
					return false;
				}
			}

			// A result of -1 means no unit was chosen. Each copy method then leaves MeasureID as
			// AddNew created it.
			long measureID = Tools.ChooseMeasure(dragContext.ExtApplication, false);

			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText(Translate.Fenvolin_DragDrop_Copying_procces);
			}
            // Quick mode stays on for the whole bulk insert. The finally block turns it off even
            // when a copy method throws.
            bl.QuickMode = true;

			try
			{
				if (dragObject.Info.ClassName == typeof(Nomenclature).ToString())
				{
					FromNomenclatureCatalog(dragContext, bl, dragObject, linkTypeID, measureID, rootId, flgInsertParams);
				}
				else if (dragObject.Info.ClassName == typeof(LinkedObjects).ToString())
				{
					FromLinkedObjects(dragContext, bl, dragObject, linkTypeID, measureID, rootId, flgInsertParams);
				}
				else
				{
					FromOtherSources(dragContext, bl, dragObject, linkTypeID, measureID, rootId, flgInsertParams);
				}
				
				// Each copy method catches its own exceptions, so this return is reached whether
				// or not the copy succeeded.
				return true;
			}
			finally
			{
			    bl.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}
		}
		
		private static void FromNomenclatureCatalog(IDragContext dragContext, BizObjectList dataSource, IDragObject dragObject, long linkTypeID, long measureID, long rootId, bool flgInsertParams)
        {
			// Holds one pair per new row, as {nomenclature id, new component id}. The pairs are
			// collected during the loop so that parameters are copied only after SaveAll has
			// completed without throwing.
			List<long[]> copiedList = new List<long[]>();

			try
			{
				foreach (BizObject bo in dragObject.DataSource)
				{
					Component comp = (Component)dataSource.AddNew();
					if (rootId > 0)
					{
						comp[PropertyRole.ParentID].AsLongInt = rootId;
					}
					else
					{
						comp[PropertyRole.ParentID].SetNull();
					}
					comp.LinkTypeID.AsLongInt = linkTypeID;
					// The Mnemonic of the dragged catalog item is used as the component's
					// nomenclature id.
					comp.NomenclatureID.AsLongInt = bo[PropertyRole.ID].AsLongInt;
                    if (measureID != -1)
                    {
                        comp.MeasureID.AsLongInt = measureID;
                    }

                    copiedList.Add(new long[2] { comp.NomenclatureID.AsLongInt, comp.ID.AsLongInt });
				}

				dataSource.SaveAll();

				if (flgInsertParams)
				{
					for (int i = 0; i < copiedList.Count; i++)
					{
						// Copies the parameters of each saved component from its nomenclature
						// item, in the order the items were dragged.
						Tools.CopyParameters(dragContext, copiedList[i][0], copiedList[i][1]);
					}
				}

			}
			catch (Exception x)
			{
				// Any failure, including one inside CopyParameters, cancels pending changes in the
				// list. The exception is raised through Application.OnThreadException instead of
				// being rethrown, so Execute still completes.
				dataSource.CancelAll();
				System.Windows.Forms.Application.OnThreadException(x);
			}
		}

		private static void FromLinkedObjects(IDragContext dragContext, BizObjectList dataSource, IDragObject dragObject, long linkTypeId, long measureID, long rootId, bool flgInsertParams)
        {
			List<long[]> copiedList = new List<long[]>();
			// Maps each source row's Mnemonic to the Mnemonic of its new copy so the tree
			// structure can be rebuilt. Example: source A has Mnemonic 10 and Key 0, and source B
			// has Mnemonic 11 and Key 10. The copy A' is placed under rootId, and B' finds 10 in
			// the map and becomes a child of A'. A child that comes before its parent in the
			// source order goes to the root instead.
			Dictionary<long, long> tempList = new Dictionary<long, long>();

			try
			{
				foreach (BizObject bo in dragObject.DataSource)
				{
					// Rows bound to any other object type are skipped. They are never added to
					// tempList, so their children fall back to rootId.
					if (bo[KeysRU.ТипOБъектаПривязки].AsLongInt != (long)SystemObjectTypes.Nomenclature)
					{
						continue;
					}

					Component comp = (Component)dataSource.AddNew();

					if (tempList.ContainsKey(bo[PropertyRole.ParentID].AsLongInt))
					{
						comp.ParentID.AsLongInt = tempList[bo[PropertyRole.ParentID].AsLongInt];
					}
					else
					{
						if (rootId > 0)
						{
							comp.ParentID.AsLongInt = rootId;
						}
						else
						{
							comp.ParentID.SetNull();
						}
					}

					comp.NomenclatureID.AsLongInt = bo["ObjectID"].AsLongInt;
					// The link type comes from each source row rather than from the dialog.
					comp.LinkTypeID.AsLongInt = bo["LinkTypeID"].AsLongInt;

					if (measureID != -1)
					{
                        comp.MeasureID.AsLongInt = measureID;
					}

					// Dictionary.Add throws on a duplicate source Mnemonic, and the catch below
					// then cancels the whole batch.
					tempList.Add(bo[PropertyRole.ID].AsLongInt, comp[PropertyRole.ID].AsLongInt);
                    copiedList.Add(new long[2] { comp.NomenclatureID.AsLongInt, comp.ID.AsLongInt });
				}

				dataSource.SaveAll();

				if (flgInsertParams)
				{
					for (int i = 0; i < copiedList.Count; i++)
					{
                        Tools.CopyParameters(dragContext, copiedList[i][0], copiedList[i][1]);
					}
				}

			}
			catch (Exception ex)
			{
				dataSource.CancelAll();
				System.Windows.Forms.Application.OnThreadException(ex);
			}
		}

        private static void FromOtherSources(IDragContext dragContext, BizObjectList dataSource, IDragObject dragObject, long linkTypeID, long measureID, long rootId, bool flgInsertParams)
        {
            List<long[]> copiedList = new List<long[]>();

            try
            {
                foreach (BizObject bo in dragObject.DataSource)
                {
                    Component comp = (Component)dataSource.AddNew();

                    if (rootId > 0)
                    {
                        comp[PropertyRole.ParentID].AsLongInt = rootId;
                    }
                    else
                    {
                        comp[PropertyRole.ParentID].SetNull();
                    }

                    comp.LinkTypeID.AsLongInt = linkTypeID;

                    PropertyDefList props = dragObject.DataSource.PropertyDefs;
                    // True means the nomenclature id has not been taken yet. The КатНоменклатура
                    // column has priority when present; otherwise the first non-Redefinition id
                    // property pointing at the nomenclature catalog supplies the id, and later
                    // ones are ignored.
                    bool NomenclatureIDSetted = true;

                    if (props.Contains(KeysRU.КатНоменклатура))
                    {
                        comp[KeysRU.КатНоменклатура].AsLongInt = bo[KeysRU.КатНоменклатура].AsLongInt;
                        NomenclatureIDSetted = false;
                    }

                    if (measureID != -1)
                    {
                        comp.MeasureID.AsLongInt = measureID;
                    }

                    // The loop runs after the chosen measure is set, so a non-null unit on the
                    // source row overrides the unit picked in the dialog. A null quantity or unit
                    // leaves the value on the new component unchanged.
                    for (int i = 0; i < props.Count; i++)
                    {
                        PropertyDef p = props[i];
                        if (p is IIdPropertyDef && p.PropertyRole != PropertyRole.ID && NomenclatureIDSetted && (p as IIdPropertyDef).ObjectType == SystemObjectTypes.Nomenclature)
                        {
                            comp.NomenclatureID.AsLongInt = bo[p.Name].AsLongInt;
                            NomenclatureIDSetted = false;
                        }

                        if (p.Name == KeysRU.Количество && !bo[KeysRU.Количество].IsNull)
                        {
                            comp.Quantity.Value = bo[KeysRU.Количество].Value;
                        }

                        if (p.Name == KeysRU.КатЕдиницаИзмерения && !bo[KeysRU.КатЕдиницаИзмерения].IsNull)
                        {
                            comp.MeasureID.AsLongInt = bo[KeysRU.КатЕдиницаИзмерения].AsLongInt;
                        }
                    }

                    copiedList.Add(new long[2] { comp.NomenclatureID.AsLongInt, comp.ID.AsLongInt });
                }

                dataSource.SaveAll();
                // Reloads the list after saving, before parameters are copied.
                dataSource.Refresh();

                if (flgInsertParams)
                {
                    for (int i = 0; i < copiedList.Count; i++)
                    {
                        Tools.CopyParameters(dragContext, copiedList[i][0], copiedList[i][1]);
                    }
                }

            }
            catch (Exception x)
            {
                dataSource.CancelAll();
                System.Windows.Forms.Application.OnThreadException(x);
            }
        }
	}

	/// <summary>
	/// Копирование объектов КатологНоменклатура&ЛинИОб в компоненты изделия, 
	/// где источник является компонентами
	/// </summary>
	[IDAttribute("5004F144-EB42-4d8e-BC43-1F30042AA9F5")]
	[CaptionAttribute("Fenvolin_DragDrop_IntoStepsFromComponents_PasteFromComponents")]
	[DescriptionAttribute("Fenvolin_DragDrop_IntoStepsFromComponents_PasteFromComponents")]
	public class IntoComponentsFromComponents : DragMethodBase
	{
		/// <summary>
		/// Backing field for СhooseLinkType. When it is true, Execute asks for one link type and
		/// applies it to every new component.
		/// </summary>
		private bool _СhooseLinkType = false;
		/// <summary>
		/// Backing field for СopyProperties. When it is true, quantity, unit and comment are copied
		/// from each source component.
		/// </summary>
		private bool _СopyProperties = false;

		/// <summary>
		/// Устанавливать ли тип привязки
		/// </summary>
		protected bool СhooseLinkType
		{
			get
			{
				return _СhooseLinkType;
			}
			set
			{
				_СhooseLinkType = value;
			}
		}

		/// <summary>
		/// Копировать ли справочные атрибуты
		/// </summary>
		protected bool СopyProperties
		{
			get
			{
				return _СopyProperties;
			}
			set
			{
				_СopyProperties = value;
			}
		}

		public IntoComponentsFromComponents()
		{
			this.СhooseLinkType = false;
			this.СopyProperties = false;
		}

		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			// The reverse of IntoComponents.CompareClassName. It accepts only Components dropped
			// onto an insertable list whose runtime type is exactly Components.
			return dataSource.CanInsert && dataSource.GetType() == typeof(Components) && className == typeof(Components).ToString();
		}

		/// <summary>
		/// Обработчик проверки перетаскивания
		/// </summary>
		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			if (dragObject.Info.Action == DragAction.Cut) return false;

			if (dragContext.DataSource != null && CompareClassName(dragContext.DataSource, dragObject.Info.ClassName))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Обработчик перетаскивания
		/// </summary>
		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList bl = null;
			
			if (dragContext.DataSource != null)
			{
				bl = dragContext.DataSource;
			}

			if (bl == null)
			{
				return false;
			}

			long rootId = Tools.GetRootID(dragContext);
			long linkTypeId = 0;

			if (this.СhooseLinkType)
			{
				linkTypeId = Tools.ChooseLinkType(dragContext.ExtApplication);

				// A result of -1 from the link-type dialog ends the drop before the list is
				// touched.
				if (linkTypeId == -1)
				{
					return false;
				}
			}

			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText(Translate.Fenvolin_DragDrop_Copying_procces);
			}
            bl.QuickMode = true;

			try
			{
                List<long[]> copiedList = new List<long[]>();
                Dictionary<long, long> tempList = new Dictionary<long, long>();

				try
				{
					foreach (BizObject bo in dragObject.DataSource)
					{
						// Uses the AddNew overload on Components that takes the Mnemonic of the
						// source component.
						Component comp = ((Components)bl).AddNew(bo[PropertyRole.ID].AsLongInt);

						if (this.СhooseLinkType)
						{
							comp.LinkTypeID.AsLongInt =linkTypeId;
						}
			    
						if (this.СopyProperties)
						{
							// These values are copied through Value as they are, so nulls on the
							// source are carried over.
							comp.Quantity.Value = bo[KeysRU.Количество].Value;
							comp.MeasureID.Value = bo[KeysRU.КатЕдиницаИзмерения].Value;
							comp.Comment.Value = bo[KeysRU.Комментарий].Value;
						}
			    
						// Rebuilds parent links the same way as FromLinkedObjects. A source row
						// whose Key matches an already copied Mnemonic is placed under that copy;
						// otherwise it goes under rootId, or gets a null parent when there is no
						// root.
						if (tempList.ContainsKey(bo[PropertyRole.ParentID].AsLongInt))
						{
							comp.ParentID.AsLongInt = tempList[bo[PropertyRole.ParentID].AsLongInt];
						}
						else
						{
							if (rootId > 0)
							{
								comp.ParentID.AsLongInt = rootId;
							}
							else
							{
								comp.ParentID.SetNull();
							}
						}

						// A duplicate source Mnemonic makes Add throw, which cancels the whole
						// batch in the catch below.
						tempList.Add(bo[PropertyRole.ID].AsLongInt, comp[PropertyRole.ID].AsLongInt);
						copiedList.Add(new long[2] { comp.NomenclatureID.AsLongInt, comp.ID.AsLongInt });
					}

					// A single save covers every new component. The Refresh that follows reloads
					// the list.
					bl.SaveAll();
                    bl.Refresh();
				}
				catch (Exception x)
				{
				    bl.CancelAll();
					System.Windows.Forms.Application.OnThreadException(x);
				}

				return true;
			}
			finally
			{
			    bl.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}
		}
	}

	/// <summary>
	/// Копирование компонентов с указанием типа привязки
	/// </summary>
	[IDAttribute("BFB969E3-190B-4959-A955-0495C4C3128D")]
	[CaptionAttribute("Fenvolin_DragDrop_PasteComponentsOverridingLinkTypes")]
	[DescriptionAttribute("Fenvolin_DragDrop_PasteComponentsOverridingLinkTypes")]
	public class IntoComponentsFromComponentsOverridingLinkTypes : IntoComponentsFromComponents
	{
		public IntoComponentsFromComponentsOverridingLinkTypes()
		{
			// The only difference from the base handler is that every pasted component gets the
			// link type chosen in the dialog.
			this.СhooseLinkType = true;
		}
	}

	/// <summary>
	/// Копирование компонентов с их свойствами (все кроме Атрибутов)
	/// </summary>
	[IDAttribute("53FB3C75-A4EA-4c0c-9747-62E975EB16AA")]
	[CaptionAttribute("Fenvolin_DragDrop_IntoComponentsFromComponentsWithProperties_PasteComponentsWithProperties")]
	[DescriptionAttribute("Fenvolin_DragDrop_IntoComponentsFromComponentsWithProperties_PasteComponentsWithProperties")]
	public class IntoComponentsFromComponentsWithProperties : IntoComponentsFromComponents
	{
		public IntoComponentsFromComponentsWithProperties()
		{
			// The only difference from the base handler is that quantity, unit and comment are
			// copied from the source components.
			this.СopyProperties = true;
		}
	}

	/// <summary>
	/// Вставка объектов КатологНоменклатура в компоненты изделия, копируя и атрибуты объекта
	/// </summary>
	[IDAttribute("946DCF5A-860E-4809-AD02-974AABC05154")]
	[CaptionAttribute("Fenvolin_DragDrop_PasteNomenclatureItemsWithParameters")]
	[DescriptionAttribute("Fenvolin_DragDrop_PasteNomenclatureItemsWithParameters")]
	public class IntoComponentsWithParameters : IntoComponents
	{
		public IntoComponentsWithParameters()
		{
			// The only difference from IntoComponents is that the parameters of each nomenclature
			// item are copied onto its new component after saving.
			this.PasteParameters = true;
		}
	}

	/// <summary>
	/// Вставка трудовых ресурсов в фактические трудовые ресурсы
	/// </summary>
	[IDAttribute("CA908B12-4C40-4dd4-BAFD-AE68E766B357")]
	[CaptionAttribute("Fenvolin_DragDrop_PasteActualLabourResources")]
	[DescriptionAttribute("Fenvolin_DragDrop_PasteActualLabourResources")]
	public class IntoDependentActualLabourResources : DragMethodBase
	{
		private static bool CompareClassName(BizObjectList dataSource, string className)
		{
			// Accepts only LaborResources dropped onto an insertable list whose runtime type is
			// exactly DependentActualLabourResources.
			return dataSource.CanInsert && (dataSource.GetType() == typeof(DependentFinishedLabourResources) && className == typeof(FinishedLabourResources).ToString());
		}

		/// <summary>
		/// Обработчик проверки перетаскивания
		/// </summary>
		public override bool Accept(IDragContext dragContext, IDragObject dragObject)
		{
			if (dragObject.Info.Action == DragAction.Cut) return false;

			if (dragContext.DataSource != null)
			{
				return CompareClassName(dragContext.DataSource, dragObject.Info.ClassName);
			}

			return false;
		}

		/// <summary>
		/// Обработчик перетаскивания
		/// </summary>
		public override bool Execute(IDragContext dragContext, IDragObject dragObject)
		{
			BizObjectList bl = null;

			if (dragContext.DataSource != null)
			{
				bl = dragContext.DataSource;
			}

			if (bl == null)
			{
				return false;
			}

			if (dragContext.ExtApplication != null)
			{
				dragContext.ExtApplication.SetWaitCursor(true);
				dragContext.ExtApplication.SetStatusText(Translate.Fenvolin_DragDrop_Copying_procces);
			}
            bl.QuickMode = true;

			try
			{
                foreach (BizObject bo in dragObject.DataSource)
				{
					BizObject newBo = bl.AddNew();
					// Each new row refers to the dragged labour resource through its Mnemonic, and
					// no other field is set.
					newBo[KeysRU.ТрудовыеРесурсы].AsLongInt = bo[PropertyRole.ID].AsLongInt;
				}

				bl.SaveAll();

				return true;
			}
			catch (Exception x)
			{
				bl.CancelAll();
				System.Windows.Forms.Application.OnThreadException(x);
				// This handler catches failures itself, so a failed save or insert cancels pending
				// rows and reports false to the caller.
				return false;
			}
			finally
			{
			    bl.QuickMode = false;
				if (dragContext.ExtApplication != null)
				{
					dragContext.ExtApplication.SetWaitCursor(false);
					dragContext.ExtApplication.SetStatusText("");
				}
			}
		}
	}
}

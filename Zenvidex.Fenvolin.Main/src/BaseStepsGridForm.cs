/*
 * Shows the production steps of an item in a banded grid and lets the user add and reorder them.
 * InitializeColumns casts the bound list to IBaseSteps and puts its properties into four bands,
 * and it sets BaseStepForm as the edit form. NewItemClick runs a chain of three dialogs, each fed
 * the ID chosen in the one before. Several picked components are saved in one batch with progress
 * and duplicate handling, while a single pick opens the edit dialog. Two toolbar commands move the
 * current step up or down and then reload the data source.
 */
using System;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Grid is both the default and the only allowed style, and InitializeColumns casts DataControl
    /// to IBandedGridControl on that assumption.
    /// </summary>
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public abstract class BaseStepsGridForm : ObjectDataViewForm
	{
		protected BaseStepsGridForm( IExtensibleApplication app ) 
			: base( app ) { }

		/// <summary>
		/// The base columns are set up first. The module must implement IBaseSteps, or the cast
		/// throws InvalidCastException.
		/// </summary>
		protected override void InitializeColumns( BizObjectList module )
		{
			base.InitializeColumns( module );

			// Определяем тип формы для редактирования объектов этого справочника
			EditFormType = typeof( StepEditForm );

			IBaseSteps steps = ( IBaseSteps ) module;
			
			// Bands are created here and attached to each column through its Band property, so a
			// column added without a Band has no group.
			IBandedGridControl grid = ( IBandedGridControl ) DataControl;
			// info
			IGridBand bandInfo = grid.Bands.Add( "Info" );
			bandInfo.Caption = "Основное";

			IGridColumn colSortOrder = ( IGridColumn ) DataControl.Columns.Add( steps.SortOrder );
			colSortOrder.Caption = (string)(Translate)"Fenvolin_Main_BaseSteps_Number";
			colSortOrder.Band = bandInfo;
			// Steps
			IGridBand bandStepsCollection = grid.Bands.Add( "BandStepsCollection" );
			bandStepsCollection.Caption = (string)(Translate)"Fenvolin_Main_BaseSteps_Collection";
			IGridColumn colStepCollectionName = ( IGridColumn ) DataControl.Columns.Add( steps.CollectionName );
			colStepCollectionName.Caption = (string)(Translate)"Fenvolin_Main_BaseStepForm_StepsCollectionName";
			colStepCollectionName.Band = bandStepsCollection;
			IGridColumn colStepCollectionNotation = ( IGridColumn ) DataControl.Columns.Add( steps.CollectionNotation );
			colStepCollectionNotation.Caption = (string)(Translate)"Fenvolin_Main_BaseStepForm_NotatCollection";
			colStepCollectionNotation.Band = bandStepsCollection;
			// LinkInfo
			IGridBand bandLinkInfo = grid.Bands.Add( "Link_Information" );
			bandLinkInfo.Caption = (string)(Translate)"Fenvolin_Main_BaseSteps_Link_methods";
			IGridColumn colLT = ( IGridColumn ) DataControl.Columns.Add( steps.LinkTypeNotation );
			colLT.Caption = (string)(Translate)"Fenvolin_Main_BaseStepForm_LinkType";
			colLT.Band = bandLinkInfo;
			IGridColumn colComponentNumber = ( IGridColumn ) DataControl.Columns.Add( steps.ComponentNumber );
			colComponentNumber.Caption = (string)(Translate)"Fenvolin_Main_BaseComponentForm_Designation";
			colComponentNumber.Band = bandLinkInfo;
			IGridColumn colComponentNomenclatureNotation = ( IGridColumn ) DataControl.Columns.Add( steps.ComponentNomenclatureNotation );
			colComponentNomenclatureNotation.Caption = (string)(Translate)"Fenvolin_Main_BaseComponentForm_Code";
			colComponentNomenclatureNotation.Band = bandLinkInfo;
			IGridColumn colComponentNomenclatureName = ( IGridColumn ) DataControl.Columns.Add( steps.ComponentNomenclatureName );
			colComponentNomenclatureName.Caption = (string)(Translate)"Fenvolin_Main_BaseComponentForm_Name";
			colComponentNomenclatureName.Band = bandLinkInfo;
			IGridColumn colComponentQuantity = ( IGridColumn ) DataControl.Columns.Add( steps.ComponentQuantity );
			colComponentQuantity.Caption = (string)(Translate)"Fenvolin_Main_MeasureQuantityForm_Quantity";
			colComponentQuantity.Band = bandLinkInfo;
			IGridColumn colComponentMeasureNotation = ( IGridColumn ) DataControl.Columns.Add( steps.ComponentMeasureNotation );
			colComponentMeasureNotation.Caption = (string)(Translate)"Fenvolin_Main_MeasureQuantityForm_Measure";
			colComponentMeasureNotation.Band = bandLinkInfo;
			// nomenclature
			IGridBand bandNomenclature = grid.Bands.Add( "Nomenclature" );
			bandNomenclature.Caption = (string)(Translate)"Fenvolin_Main_BaseComponent_Encapsulated";
			IGridColumn colNomenclatureNotation = ( IGridColumn ) DataControl.Columns.Add( steps.NomenclatureNotation );
			colNomenclatureNotation.Caption = (string)(Translate)"Fenvolin_Main_BaseStepForm_StepsCollectionName";
			colNomenclatureNotation.Band = bandNomenclature;
			IGridColumn colNomenclatureName = ( IGridColumn ) DataControl.Columns.Add( steps.NomenclatureName );
			colNomenclatureName.Caption = (string)(Translate)"Fenvolin_Main_BaseStepForm_NotatCollection";
			colNomenclatureName.Band = bandNomenclature;
			IGridColumn colStepMeasureNotation = ( IGridColumn ) DataControl.Columns.Add( steps.StepMeasureNotation );
			colStepMeasureNotation.Caption = (string)(Translate)"Fenvolin_Main_MeasureQuantityForm_Measure";
			colStepMeasureNotation.Band = bandNomenclature;
			IGridColumn colStepQuantity = ( IGridColumn ) DataControl.Columns.Add( steps.StepQuantity );
			colStepQuantity.Caption = (string)(Translate)"Fenvolin_Main_MeasureQuantityForm_Quantity";
			colStepQuantity.Band = bandNomenclature;
			IGridColumn colNomenclatureBatchNumber = ( IGridColumn ) DataControl.Columns.Add( steps.NomenclatureBatchNumber );
			colNomenclatureBatchNumber.Caption = (string)(Translate)"Fenvolin_Main_StepForm_Batch";
			colNomenclatureBatchNumber.Band = bandNomenclature;
			IGridColumn colSerialNumber = ( IGridColumn ) DataControl.Columns.Add( steps.SerialNumber );
			colSerialNumber.Caption = (string)(Translate)"Fenvolin_Main_StepForm_Serial";
			colSerialNumber.Band = bandNomenclature;
			IGridColumn colComment = ( IGridColumn ) DataControl.Columns.Add( steps.Comment );
			colComment.Caption = (string)(Translate)"Fenvolin_Main_BaseStepsGridForm_Comment";
			colComment.Band = bandNomenclature;
			IGridColumn colStartDate = ( IGridColumn ) DataControl.Columns.Add( steps.StartDate );
			colStartDate.Caption = (string)(Translate)"Fenvolin_Main_TaskForm_StartDate";
			colStartDate.Band = bandNomenclature;
			IGridColumn colFinishDate = ( IGridColumn ) DataControl.Columns.Add( steps.FinishDate );
			colFinishDate.Caption = (string)(Translate)"Fenvolin_Main_TaskForm_EndDate";
			colFinishDate.Band = bandNomenclature;
		}

		/// <summary>
		/// Replaces the plain New command with three nested dialogs. Cancelling any of them ends
		/// the method with nothing added.
		/// </summary>
		protected override void NewItemClick()
		{
			BizObjectList steps = DataSource;

			// сначала выбираем коллекцию
			IPlugInForm form = ExtensibleForms.GetNewForm( typeof( ComponentsForm ).ToString() );
			form.OpenForm( null );
			if ( form.ShowDialog() == PlugInFormShowResult.Ok ) 
			{
				// The ID of the chosen collection becomes MaterialID, which the next dialog is
				// opened with.
				long componentsCollectionID = ( ( IPlugInDataForm ) form ).CurrentItem[ PropertyRole.ID ].AsLongInt;
				// затем выбираем изделие
				{
					IPlugInForm nomenclatureform = ExtensibleForms.GetNewForm( typeof( ComponentsForm ).ToString() );
					nomenclatureform.FormParams["MaterialID"].AsLongInt = componentsCollectionID;
					nomenclatureform.OpenForm( nomenclatureform.FormParams );
					if ( nomenclatureform.ShowDialog() == PlugInFormShowResult.Ok ) 
					{
						// This ID is passed to a second BaseComponentsForm as MaterialID, and the
						// final components are picked there.
						long nomenclatureCollectionID = ( ( IPlugInDataForm ) nomenclatureform ).CurrentItem[ PropertyRole.ID ].AsLongInt;
						
						// затем выбираем группу изделий
						{
							IPlugInForm nomenclatureGroupsform = ExtensibleForms.GetNewForm( typeof( ComponentsForm ).ToString() );
							nomenclatureGroupsform.FormParams["MaterialID"].AsLongInt = nomenclatureCollectionID;
							nomenclatureGroupsform.OpenForm( nomenclatureGroupsform.FormParams );
							if ( nomenclatureGroupsform.ShowDialog() == PlugInFormShowResult.Ok ) 
							{
								// Processes pending window messages so the screen under the closed
								// dialog repaints before the work starts.
								System.Windows.Forms.Application.DoEvents();
								BizObject[] selectedComponents = ( ( IPlugInDataForm ) nomenclatureGroupsform ).SelectedItems;
								// Only two or more selected components take the batch path. One or
								// none falls to the else branch, which uses CurrentItem instead.
								if (selectedComponents.Length > 1)
								{
									try
									{
										string progressCaption = (string)(Translate)"Fenvolin_Main_TasksGridForm_CreateingTask";
										ProgressInfo progress = new ProgressInfo(progressCaption,
											ProgressFormOptions.Log | ProgressFormOptions.Percentage | 
											ProgressFormOptions.CancelButton | ProgressFormOptions.Log)
										{
											Theme = ExtensibleApplication.Theme
										};
										try
										{
											// BeginDataUpdate is always paired with EndDataUpdate
											// in the finally block below.
											ExtensibleApplication.SetWaitCursor(true);
											BeginDataUpdate();
											progress.Theme = ExtensibleApplication.Theme;
											progress.Text = progressCaption;
											progress.Open();
											for( int i = 0; i < selectedComponents.Length; i++)
											{
												// The percentage is reported before each item is
												// saved, so with 4 items it reads 0, 25, 50 and 75,
												// and the completion report below sets it to 100.
												progress.ReportProgress(
													String.Format((string)(Translate)"Fenvolin_Main_TasksGridForm_CreateInfo",
																  selectedComponents[i].UniqueCaption,
																  i + 1, selectedComponents.Length),
													(int)(((float)i / (float)selectedComponents.Length) * 100), LogMessageIcon.None);
												// QuickMode is set again on every pass, and the
												// finally block always sets it back to false.
												steps.QuickMode = true;
												BaseStep step = (BaseStep)steps.AddNew();
												step.ComponentID.AsLongInt = selectedComponents[i][PropertyRole.ID].AsLongInt;
												// The new step is saved with only ComponentID filled
												// in.
												try
												{
													step.Save();
												}
												catch (DuplicateKeyException x)
												{
													// Discards the unsaved step so it does not stay
													// pending in the list.
													step.Cancel();
													// Only a duplicate on the UK_Steps key, compared
													// case-insensitively, is reported to the user. Any
													// other duplicate is rethrown and leaves through
													// both finally blocks.
													if (String.Compare(x.KeyName, "UK_Steps", true) == 0)
													{
														// The message names the component by designation,
														// name and code.
														string message = String.Format(
															(string)(Translate)"Fenvolin_Main_ItemSelectorForm_AttempAdd",
															selectedComponents[i]["Designation"].AsString,
															selectedComponents[i]["Name"].AsString+" ("+selectedComponents[i]["Code"].AsString);
														MessageBoxButtons buttons;
														// Yes/No is offered only while items remain;
														// answering No stops the batch with the remaining
														// items unsaved. The last item gets just OK.
														if (i < selectedComponents.Length - 1)
														{
															buttons = MessageBoxButtons.YesNo;
															message = message + (string)(Translate)"Fenvolin_Main_TasksGridForm_Continue";
														}
														else buttons = MessageBoxButtons.OK;
														if (Zenvidex.Fenvolin.Forms.MessageBox.Show(message, buttons, MessageBoxIcon.Hand) == DialogResult.No)
															break;
													}
													else throw;
												}
											}
											// Reached both when the loop finishes and after a
											// break.
											progress.ReportProgress((string)(Translate)"Operation Completed", 100, LogMessageIcon.Info);
										}
										finally
										{
											// Runs even when an exception leaves the loop, so the
											// progress window and the data update state never stay
											// open.
											steps.QuickMode = false;
											progress.Close();
											EndDataUpdate();
										}
									}
									finally
									{
										ExtensibleApplication.SetWaitCursor(false);
										// CancelAll discards whatever is still pending and unsaved
										// in DataSource after the batch.
										DataSource.CancelAll();
									}
								}
								else
								{
									// In the single-item path the new step is added through
									// DataSource, and the user completes it in the edit dialog.
									BaseStep step = (BaseStep)DataSource.AddNew();
									step.ComponentID.AsLongInt = ( ( IPlugInDataForm ) nomenclatureGroupsform ).CurrentItem[PropertyRole.ID].AsLongInt;
									ShowItemEditDlg(step);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the move up and move down commands to the Data category and places them on the main
		/// toolbar at the item named BeforeNew.
		/// </summary>
		protected override void InitializeToolBar()
		{
			base.InitializeToolBar();

			IBarManager barManager = this;
			IBarCategory category = barManager.BarCategories[ CategoryConst.Data ];
			
			IBarCommand btnMoveUp = barManager.BarCommands.AddButtonCommand( "btnMoveUp", category, "", false );
			// The tooltip repeats the command's caption.
			btnMoveUp.SetToolTip( btnMoveUp.Caption, false );
			btnMoveUp.IconGlyph = (System.Drawing.Image)CommonResources.Resources["ArrowUpDoc"];
			btnMoveUp.ActionExecute += new EventHandler<ActionExecuteEventArgs>( btnMoveUp_ItemClick );
			btnMoveUp.ActionUpdate += new EventHandler<ActionUpdateEventArgs>( btnMoveUp_ItemUpdate );
			barManager.MainToolBar.AddCommand( btnMoveUp.ItemId, "BeforeNew", true );

			IBarCommand btnMoveDown = barManager.BarCommands.AddButtonCommand( "btnMoveDown", category, "", false );
			btnMoveDown.SetToolTip( btnMoveDown.Caption, false );
			btnMoveDown.IconGlyph = (System.Drawing.Image)CommonResources.Resources["ArrowDownDoc"];
			btnMoveDown.ActionExecute += new EventHandler<ActionExecuteEventArgs>( btnMoveDown_ItemClick );
			btnMoveDown.ActionUpdate += new EventHandler<ActionUpdateEventArgs>( btnMoveDown_ItemUpdate );
			barManager.MainToolBar.AddCommand( btnMoveDown.ItemId, "BeforeNew", false );
		}

		#region btnMoveUp
		/// <summary>
		/// The cast is only reached through an enabled button, and the update handler enables it
		/// only for an ISupportOrdering item. RefreshData reloads the list so the grid shows the
		/// new order.
		/// </summary>
		private void btnMoveUp_ItemClick( object sender, ActionExecuteEventArgs e )
		{
			( ( ISupportOrdering ) CurrentItem ).Move( MoveDirection.Up );
			// обновляем датасорс
			RefreshData( DataSource );
		}

		private void btnMoveUp_ItemUpdate( object sender, ActionUpdateEventArgs e )
		{
			// The button stays hidden until a data source is bound.
			e.Action.Visible = DataSource != null;
			// Enabled only when exactly one item is selected and the current item is selected. If
			// CurrentItem is not ISupportOrdering, ?. gives null and null == true is false, so the
			// button is disabled.
			e.Action.Enabled = ( SelectedItemsCount == 1 ) && CurrentItemSelected &&
				( CurrentItem as ISupportOrdering )?.AllowMove(MoveDirection.Up) == true;
		}
		#endregion

		/// <summary>
		/// Mirrors btnMoveUp_ItemClick for the Down direction.
		/// </summary>
		private void btnMoveDown_ItemClick( object sender, ActionExecuteEventArgs e )
		{
			( ( ISupportOrdering ) CurrentItem ).Move( MoveDirection.Down );
			// обновляем датасорс
			RefreshData( DataSource );
		}

		/// <summary>
		/// Same rules as btnMoveUp_ItemUpdate, checked against AllowMove(MoveDirection.Down).
		/// </summary>
		private void btnMoveDown_ItemUpdate( object sender, ActionUpdateEventArgs e )
		{
			e.Action.Visible = DataSource != null;
			e.Action.Enabled = ( SelectedItemsCount == 1 ) && CurrentItemSelected &&
                (CurrentItem as ISupportOrdering)?.AllowMove(MoveDirection.Down) == true;
        }

    }
}

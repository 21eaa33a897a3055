/*
 * Lists the finished material resources linked as dependent to one task, identified by the TaskID
 * form parameter, and links more of them through a picker dialog. GetDataSource supplies the
 * grid's list, and NewItemClick reuses that same list by casting DataSource. That cast only holds
 * when TaskID is assigned, which is also when GetDataSource returns a list. Each picked resource
 * becomes its own saved link row. A duplicate link is cancelled and reported, and the user may
 * choose to stop adding the rest.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    
    
    [CaptionAttribute("Fenvolin_Main_DependentFinishedMaterialResourceForm_DependentFinishedMaterialResources")]
    public class DependentFinishedMaterialResourcesGridForm : BaseMaterialResourcesGridForm
    {
        
        public DependentFinishedMaterialResourcesGridForm(IExtensibleApplication app) : 
                base(app)
        {
        }
        
        /// <summary>
        /// Without TaskID there is no task to filter by, so the grid gets null instead of a list.
        /// </summary>
        protected override Zenvidex.Fenvolin.Data.BizObjectList GetDataSource()
        {
            if ((this.FormParams.NotAssigned(@"TaskID") == false))
            {
                return this.DataApplication.Workflow.DependentFinishedMaterialResources(this.FormParams[@"TaskID"].AsLongInt);
            }
            else
            {
                return null;
            }
        }
        
        protected override void NewItemClick()
        {
            // Проверим, задана ли задача, используя последние параметры датаформы
            if (this.FormParams.NotAssigned(@"TaskID"))
            {
                // добавленный материал будет привязан к задаче
                return;
            }
            // This form's DataSource is the list GetDataSource returned for the TaskID checked
            // above, so it can be cast to the dependent list type.
            DependentFinishedMaterialResources ds = ((DependentFinishedMaterialResources)(this.DataSource));
            // The picker form is looked up by the full type name string of
            // FinishedMaterialResourcesForm, not by the type itself.
            IPlugInForm viewer = this.ExtensibleForms.GetNewForm(typeof(FinishedMaterialResourcesForm).ToString());
            IPlugInFormParams formParams = new PlugInFormParams();
            formParams[@"TaskID"].AsLongInt = this.FormParams[@"TaskID"].AsLongInt;
            viewer.OpenForm(formParams);
            // Покажем форму ввода/редактирования и проверим ее результат
            if ((viewer.ShowDialog() != PlugInFormShowResult.Ok))
            {
                // результат отрицательный, выходим
                return;
            }
            // SelectedItems holds every object the user chose in the picker, and each one becomes
            // a separate link row.
            BizObject[] objs = ((IPlugInDataForm)(viewer)).SelectedItems;
            if ((objs.Length == 0))
            {
                return;
            }
            // Every row is saved on its own, so links saved before a duplicate or an early stop
            // stay in the task.
            for (int i = 0; (i < objs.Length); i++)
            {
                DependentFinishedMaterialResource item = ds.AddNew();
                // The link stores the ROLE_ID value of the picked object.
                item.FinishedMaterialResourceID.AsLongInt = objs[i][PropertyRole.ID].AsLongInt;
                try
                {
                    item.Save();
                }
                catch (DuplicateKeyException exception)
                {
                    // Cancel discards the row that failed to save so it does not stay in the list.
                    item.Cancel();
                    // Добавили дубликат
                    if ((string.Compare(exception.KeyName, @"IX_DependentFinishedMaterialResources", true) == 0))
                    {
                        MessageBoxButtons buttons;
                        // Say three items are picked and the second is a duplicate: i = 1 is less
                        // than 2, so a Yes/No question is shown. If the third (i = 2) is the
                        // duplicate, only OK is shown, because nothing is left to add.
                        string question = string.Format(((Translate)(@"Материал ""{0}"" уже существует в этой задаче. Добавить остальные материалы?")), objs[i][@"Name"].AsString);
                        if ((i < (objs.Length - 1)))
                        {
                            buttons = MessageBoxButtons.YesNo;
                            question = (question + ((Translate)(" Нажмите кнопку Нет, чтобы закончить добавление и "+
                                        "оставить имеющиеся материалы в задаче.")));
                        }
                        else
                        {
                            buttons = MessageBoxButtons.OK;
                        }
                        if ((Zenvidex.Fenvolin.Forms.MessageBox.Show(question, buttons, MessageBoxIcon.Hand) == DialogResult.No))
                        {
                            // Answering No ends the loop, and rows saved earlier are kept.
                            break;
                        }
                    }
                    else
                    {
                        // A duplicate on any other key is rethrown unchanged; other exception
                        // types are not caught here at all.
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// The base toolbar is built first so that the named commands exist when they are removed.
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            this.BarCommands.RemoveCommand(@"COMMAND_DELETE_ITEM");
            this.BarCommands.RemoveCommand(@"COMMAND_EDIT_ITEM");
        }
    }
}

/*
 * Shows the finished work steps linked as dependent to a task, chosen by the TaskID form
 * parameter, through a master-detail object form and a grid. The grid loads the links for the
 * task. NewItemClick opens a finished-steps picker for the same task and saves one link row per
 * picked step. A duplicate on the IX_DependentFinishedSteps key is cancelled and reported, and the
 * user may stop adding. Other key errors propagate. The grid also removes commands from its
 * toolbar after the base builds it.
 */
namespace Zenvidex.Fenvolin.Main
{
    using System.Windows.Forms;
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    
    
    /// <summary>
    /// A master-detail object form for finished steps, with DependentFinishedStepsGridForm as its
    /// master. It declares TaskID and PlannedStepID as integer detail parameters, but adds no
    /// behaviour of its own.
    /// </summary>
    [DetailFormAttribute()]
    [ObjectPlugInFormAttribute(Zenvidex.Fenvolin.Forms.ObjectPlugInFormStyle.MultiArranged)]
    [DetailFormParameterAttribute("TaskID", Zenvidex.Fenvolin.Data.PropertyType.Integer)]
    [DetailFormParameterAttribute("PlannedStepID", Zenvidex.Fenvolin.Data.PropertyType.Integer)]
    [MasterFormAttribute(typeof(DependentFinishedStepsGridForm))]
    [IconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedStep")]
    [CaptionAttribute("Fenvolin_Main_FinishedStepsGridForm_DependendFinishedSteps")]
    [ObjectTypeAttribute(SystemObjectTypes.FinishedSteps)]
    [LargeIconResourceAttribute("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "FinishedStep32")]
    public class DependentFinishedStepsForm : ObjectPlugInForm
    {
        
        public DependentFinishedStepsForm(IExtensibleApplication app) : 
                base(app)
        {
        }
    }
    
    
    /// <summary>
    /// The grid over a task's dependent finished steps. Adding links goes through a picker rather
    /// than a blank new row.
    /// </summary>
    [CaptionAttribute("Fenvolin_Main_FinishedStepsGridForm_DependendFinishedSteps")]
    public class DependentFinishedStepsGridForm : BaseStepsGridForm
    {
        
        public DependentFinishedStepsGridForm(IExtensibleApplication app) : 
                base(app)
        {
        }
        
        /// <summary>
        /// Returns null when TaskID is missing, so nothing is loaded. Otherwise it returns the
        /// task's dependent finished steps, which NewItemClick later casts back from DataSource.
        /// </summary>
        protected override Zenvidex.Fenvolin.Data.BizObjectList GetDataSource()
        {
            if ((this.FormParams.NotAssigned(@"TaskID") == true))
            {
                return null;
            }
            return this.DataApplication.Workflow.DependentFinishedSteps(this.FormParams[@"TaskID"].AsLongInt);
        }
        
        protected override void NewItemClick()
        {
            // Проверим, задана ли задача, используя последние параметры датаформы
            if (this.FormParams.NotAssigned(@"TaskID"))
            {
                // добавляемый шаг будет привязан к задаче
                return;
            }
            // The cast is valid only because TaskID was just confirmed, which is also the
            // condition under which GetDataSource returned this list type.
            DependentFinishedSteps ds = ((DependentFinishedSteps)(this.DataSource));
            // The picker is requested by the full type name string of FinishedStepsForm, and
            // TaskID is handed on to it unchanged.
            IPlugInForm viewer = this.ExtensibleForms.GetNewForm(typeof(FinishedStepsForm).ToString());
            IPlugInFormParams formParams = new PlugInFormParams();
            formParams[@"TaskID"].AsLongInt = this.FormParams[@"TaskID"].AsLongInt;
            viewer.OpenForm(formParams);
            // Покажем форму ввода/редактирования и проверим ее результат
            if ((viewer.ShowDialog() != PlugInFormShowResult.Ok))
            {
                // результат отрицательный, выходим
                return;
            }
            // An empty selection after OK adds nothing and leaves the list as it was.
            BizObject[] objs = ((IPlugInDataForm)(viewer)).SelectedItems;
            if ((objs.Length == 0))
            {
                return;
            }
            // Rows are saved one at a time, so links saved before a failure or an early stop
            // remain.
            for (int i = 0; (i < objs.Length); i++)
            {
                DependentFinishedStep item = ds.AddNew();
                // Each link records the ID of the picked finished step.
                item.FinishedStepID.AsLongInt = objs[i][PropertyRole.ID].AsLongInt;
                try
                {
                    item.Save();
                }
                catch (DuplicateKeyException exception)
                {
                    // The unsaved duplicate row is cancelled before anything else, so it never
                    // lingers in the grid.
                    item.Cancel();
                    // Добавили дубликат
                    if ((string.Compare(exception.KeyName, @"IX_DependentFinishedSteps", true) == 0))
                    {
                        MessageBoxButtons buttons;
                        // The question names the duplicate step. When it is not the last pick, a
                        // Yes/No choice and a hint are added. For example, with 4 picks a
                        // duplicate at i = 3 gets only OK, since 3 is not less than 3.
                        string question = string.Format(((Translate)(@"Работа ""{0}"" уже существует в этой задаче. Добавить остальные работы?")), objs[i][@"Name"].AsString);
                        if ((i < (objs.Length - 1)))
                        {
                            buttons = MessageBoxButtons.YesNo;
                            question = (question + ((Translate)(" Нажмите кнопку Нет, чтобы закончить добавление и "+
                                        "оставить имеющиеся работы в задаче.")));
                        }
                        else
                        {
                            buttons = MessageBoxButtons.OK;
                        }
                        // Only an explicit No stops the loop. OK and Yes both continue with the
                        // next pick.
                        if ((Zenvidex.Fenvolin.Forms.MessageBox.Show(question, buttons, MessageBoxIcon.Hand) == DialogResult.No))
                        {
                            break;
                        }
                    }
                    else
                    {
                        // A key violation on any other index is not a duplicate link, so it is
                        // passed up unchanged.
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        /// Commands are removed only after the base toolbar exists.
        /// </summary>
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();
            this.BarCommands.RemoveCommand(@"COMMAND_DELETE_ITEM");
            this.BarCommands.RemoveCommand(@"COMMAND_EDIT_ITEM");
        }
    }
}

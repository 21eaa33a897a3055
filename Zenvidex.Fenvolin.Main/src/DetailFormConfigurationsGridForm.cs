/*
 * Shows the configurations attached to one form, which the ID parameter identifies, and lets the
 * user attach more. Adding opens ConfigurationMainFormsTreeForm as a modal picker. It then saves
 * one new link row for each chosen configuration, and stops early only if the user declines to
 * continue after a duplicate.
 */
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_ConfigurationsGridForm_Configurations")]
    public class DetailFormConfigurationsGridForm : DataViewForm
    {
        public DetailFormConfigurationsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            DetailFormConfigurations objs = (DetailFormConfigurations)base.DataSource;
            AddColumn(objs.ConfigurationNotation);
            AddColumn(objs.ConfigurationComment);
            AddColumn(objs.IsPersonalConfiguration);
        }

        protected override BizObjectList GetDataSource()
        {
            // Without an ID there is no form to look up, so the grid stays empty.
            if (!FormParams.NotAssigned("ID"))
            {
                return base.DataApplication.Configuration.DetailFormConfigurations(FormParams["ID"].AsLongInt);
            }
            return null;
        }

        protected override bool CanInsert
        {
            get
            {
                // Inserting needs a writable form and a data source that itself allows inserts.
                if (base.ReadOnly)
                {
                    return false;
                }
                return base.DataSource != null && base.DataSource.CanInsert;
            }
        }

        protected override void CreateNewItem()
        {
            // With no data source there is nowhere to add rows, so the picker is never opened.
            if (base.DataSource == null)
            {
                return;
            }
            IPlugInForm form = ((IExtensibleForms)base.ExtensibleApplication).GetForm(typeof(ConfigurationMainFormsForm).ToString(), true);
            form.OpenForm(null);
            if (form.ShowDialog() == PlugInFormShowResult.Cancel)
            {
                return;
            }
            // The picker is a multi-form, so its selection lives on its master grid, and every
            // selected item is treated as a Configuration.
            BizObject[] selectedItems = ((IPlugInDataForm)((IPlugInMultiForm)form).MasterForm).SelectedItems;
            if (selectedItems.Length == 0)
            {
                return;
            }
            for (int i = 0; i < selectedItems.Length; i++)
            {
                // Each choice gets its own saved row, so links saved before a later failure or a
                // stop stay saved.
                DetailFormConfiguration detailFormConfiguration = (DetailFormConfiguration)base.DataSource.AddNew();
                Configuration configuration = (Configuration)selectedItems[i];
                try
                {
                    detailFormConfiguration.ConfigurationID.AsLongInt = configuration.ID.AsLongInt;
                    detailFormConfiguration.Save();
                    base.CurrentItem = detailFormConfiguration;
                }
                catch (DuplicateKeyException ex)
                {
                    if (detailFormConfiguration != null)
                    {
                        // Drops the unsaved row so that it does not remain in the list.
                        detailFormConfiguration.Cancel();
                    }
                    // Only the configuration-and-form uniqueness key, compared without regard to
                    // case, is handled here; any other duplicate key is rethrown.
                    if (string.Compare(ex.KeyName, "ConfigurationFormUnique", true) != 0)
                    {
                        throw;
                    }
                    string msg = string.Format((Translate)"@Fenvolin_Main_ConfigurationsGridForm_ConfigurationContainsForm", configuration.Notation.AsString);
                    MessageBoxButtons buttons;
                    // When more items remain, the user may go on or stop. Example: with three
                    // items, a duplicate at index 1 asks Yes/No, while a duplicate at index 2, the
                    // last, just shows OK.
                    if (i < selectedItems.Length - 1)
                    {
                        buttons = MessageBoxButtons.YesNo;
                        msg += (Translate)"@Fenvolin_Main_ConfigurationsGridForm_Question_Continue";
                    }
                    else
                    {
                        buttons = MessageBoxButtons.OK;
                    }
                    // Only No ends the loop; OK or Yes carries on with the next item.
                    if (Zenvidex.Fenvolin.Forms.MessageBox.Show(msg, buttons, MessageBoxIcon.Hand) == DialogResult.No)
                    {
                        break;
                    }
                }
                catch
                {
                    if (detailFormConfiguration != null)
                    {
                        // Drops the unsaved row so that it does not remain in the list.
                        detailFormConfiguration.Cancel();
                    }
                    throw;
                }
            }
        }
    }
}

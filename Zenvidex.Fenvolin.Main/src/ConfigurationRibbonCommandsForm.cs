/*
 * Declares the plug-in form for the ribbon command list. Its MasterForm attribute names
 * ConfigurationRibbonCommandsGridForm, and its constructor only passes the application on to
 * PlugInForm.
 */
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

using DevExpress.XtraEditors;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_MainCommandsForm_MainFormRibbonCommands")]
    [MasterForm(typeof(ConfigurationRibbonCommandsGridForm))]
    public class ConfigurationRibbonCommandsForm : PlugInForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfigurationRibbonCommandsForm(IExtensibleApplication app) : base(app)
        { 
        }       
    }
}

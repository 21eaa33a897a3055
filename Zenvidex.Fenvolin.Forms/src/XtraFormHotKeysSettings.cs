/*
 * Persists a form's customized toolbar shortcuts in the custom settings node "Shortcuts", keyed by
 * each command's ItemId as text. Restore applies stored shortcuts. The first time it touches a
 * command, it records that command's prior shortcut as the default in a dictionary shared by all
 * instances. SaveOverrides runs after every save that is not a restore: it removes entries equal to that
 * default and stores the rest as ints, so only overrides stay in storage. The edit dialog reads
 * the same dictionary to reset a shortcut.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms
{
    internal sealed class XtraFormHotKeysSettings : FormSettings
    {
        private static Guid _id;
        private readonly XtraForm _xtraForm;
        /// <summary>
        /// Keyed by command ItemId. It is static, so recorded defaults are shared by all instances
        /// and forms for the life of the process.
        /// </summary>
        private static readonly Dictionary<Guid, Shortcut> _defaults;

        internal XtraFormHotKeysSettings(XtraForm xtraForm, Zenvidex.Fenvolin.Base.IExtensibleApplication app)
          : base(app)
        {
            this._xtraForm = xtraForm;
        }

        protected override void BindProperties()
        {
            this.AddProperty("Shortcut", "", Zenvidex.Fenvolin.Data.PropertyType.Integer, false);
        }

        public static Guid StaticId
        {
            get
            {
                return XtraFormHotKeysSettings._id;
            }
        }

        public override Guid Id
        {
            get
            {
                return XtraFormHotKeysSettings._id;
            }
        }

        public override string Name
        {
            get
            {
                return "HotKeys";
            }
        }

        public override string EditFormTypeName
        {
            get
            {
                return typeof(XtraFormCustomizeDataForm).FullName;
            }
        }

        /// <summary>
        /// Creates the shortcuts page by its type name. It passes this settings' form as DataFormType
        /// when opening the page, then returns it.
        /// </summary>
        public override Zenvidex.Fenvolin.Base.IPlugInEditForm CreateNewSettingsForm
        {
            get
            {
                Zenvidex.Fenvolin.Base.IPlugInForm newForm = (this.ExtensibleApplication as Zenvidex.Fenvolin.Base.IExtensibleForms).GetNewForm(this.EditFormTypeName);
                PlugInFormParams plugInFormParams = new PlugInFormParams();
                plugInFormParams["DataFormType"].Value = this._xtraForm;
                newForm.OpenForm(plugInFormParams);
                return (Zenvidex.Fenvolin.Base.IPlugInEditForm)newForm;
            }
        }

        protected override void AfterSave()
        {
            // Skipped while restoring, so loading the settings does not write the shortcuts
            // straight back to storage.
            if (this.Restoring)
                return;
            this.SaveOverrides();
        }

        private Zenvidex.Fenvolin.Base.IExtensibleCustomSettings CustomSettings
        {
            get
            {
                return this.ExtensibleApplication as Zenvidex.Fenvolin.Base.IExtensibleCustomSettings;
            }
        }

        internal void Restore()
        {
            Zenvidex.Fenvolin.Base.IExtensibleSettingsNode node = this.CustomSettings.GetNode("Shortcuts");
            for (int index = 0; index < this._xtraForm.BarCommands.Count; ++index)
            {
                Zenvidex.Fenvolin.Base.IBarCommand barCommand = this._xtraForm.BarCommands[index];
                object storedShortcut = node.RestoreValue(barCommand.ItemId.ToString());
                if (storedShortcut != null)
                {
                    Shortcut shortcut = (Shortcut)storedShortcut;
                    // Only the first restore records a default. A later call would see the already
                    // overridden shortcut, which must not replace the original.
                    if (!XtraFormHotKeysSettings._defaults.ContainsKey(barCommand.ItemId))
                        XtraFormHotKeysSettings._defaults.Add(barCommand.ItemId, barCommand.Shortcut);
                    barCommand.Shortcut = shortcut;
                }
            }
        }

        internal void SaveOverrides()
        {
            Zenvidex.Fenvolin.Base.IExtensibleSettingsNode node = this.CustomSettings.GetNode("Shortcuts");
            for (int index = 0; index < this._xtraForm.BarCommands.Count; ++index)
            {
                Zenvidex.Fenvolin.Base.IBarCommand barCommand = this._xtraForm.BarCommands[index];
                // Example: if the recorded default is Ctrl+S and the current shortcut is Ctrl+S,
                // the entry is removed; if the current shortcut is Ctrl+D, its int value is
                // stored. A command with no recorded default never counts as default, so its
                // shortcut is stored even when unchanged.
                if (this.IsShortCutDefault(barCommand))
                    node.RemoveValue(barCommand.ItemId.ToString());
                else
                    node.StoreValue(barCommand.ItemId.ToString(), (int)barCommand.Shortcut);
            }
        }

        private bool IsShortCutDefault(Zenvidex.Fenvolin.Base.IBarCommand command)
        {
            if (XtraFormHotKeysSettings._defaults.ContainsKey(command.ItemId))
                return XtraFormHotKeysSettings._defaults[command.ItemId] == command.Shortcut;
            return false;
        }

        /// <summary>
        /// Only Restore records defaults, so this returns Shortcut.None for any command whose
        /// shortcut was never restored from storage.
        /// </summary>
        internal static Shortcut GetDefaultShortCut(Guid id)
        {
            if (XtraFormHotKeysSettings._defaults.ContainsKey(id))
                return XtraFormHotKeysSettings._defaults[id];
            return Shortcut.None;
        }

        static XtraFormHotKeysSettings()
        {
            XtraFormHotKeysSettings._id = new Guid("{F41242E9-C066-45f4-A239-301F1EC094A1}");
            XtraFormHotKeysSettings._defaults = new Dictionary<Guid, Shortcut>();
        }
    }
}

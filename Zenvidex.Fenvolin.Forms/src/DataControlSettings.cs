/*
 * Persists a data control's Options, bound as Columns, Formatting and FormatRules, as form
 * settings for the owner form's grid. GetFromControl copies the control's state into the bound
 * properties and saves. SetToControl copies the properties back and refreshes the control. Reset
 * raises Resetting, restores defaults, saves and applies them. Properties start at defaults after
 * initialization, and AfterSave turns every save into an apply. Reading EditFormTypeName captures
 * the control first, so the settings form shows the current state.
 */
using Zenvidex.Fenvolin.Base;
using System;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    internal class DataControlSettingsArgs : EventArgs
    {
        public DataControlSettingsArgs(DataControlSettingsEventType eventType)
        {
            _eventType = eventType;
        }

        public DataControlSettingsEventType EventType
        {
            get { return _eventType; }
        }

        private readonly DataControlSettingsEventType _eventType;
    }

    internal sealed class DataControlSettingName
    {
    }

    internal abstract class BaseDataControlSettings<TDataControl, TSettingsForm> : FormSettings, IDataControlSettings
        where TDataControl : class, IDataControl where TSettingsForm : BaseSettingsForm
    {
        internal BaseDataControlSettings(IExtensibleApplication app, IPlugInDataViewForm ownerForm) : base(app)
        {
            // Every instance, whatever its type arguments, reports this same fixed Id.
            _id = new Guid("{B20F1BE5-E230-46fa-90B3-88162E948043}");
            _ownerForm = ownerForm;
        }

        protected override void BindProperties()
        {
            Bind(() => DataControl.Options, "Options")
                .ToProperty("Columns", "Columns", PropertyType.Variant, false);
            Bind(() => DataControl.Options, "Options")
                .ToProperty("Formatting", "Formatting", PropertyType.Variant, false);
            Bind(() => DataControl.Options, "Options")
                .ToProperty("FormatRules", "FormatRules", PropertyType.Variant, true);
        }

        protected override void AfterInitialize()
        {
            base.AfterInitialize();
            SetDefaultValueInternal();
        }

        protected override void AfterSave()
        {
            SetToControl();
        }

        public override Guid Id
        {
            get { return _id; }
        }

        protected TDataControl DataControl
        {
            // The as cast yields null when the owner's control is not a TDataControl; HasGui is
            // then false, and SetToControl and GetFromControl do nothing.
            get { return _ownerForm.DataControl as TDataControl; }
        }

        public override string Name
        {
            get { return "G.I.F."; }
        }

        public override string EditFormTypeName
        {
            get
            {
                // Getter side effect: the current control state is read and saved before the
                // settings form type is returned.
                GetFromControl();
                return typeof (TSettingsForm).FullName;
            }
        }

        public override bool HasGui
        {
            get { return DataControl != null; }
        }

        public void SetToControl()
        {
            if (DataControl == null)
                return;

            SetToControlInternal();

            // всегда обновляем внешний вид, т.к. фильтр-даты меняются во время выполнения
            DataControl.Refresh();
        }

        public void GetFromControl()
        {
            if (DataControl == null)
                return;

            GetFromControlInternal();
            Save();
        }

        private void SetToControlInternal()
        {
            ReadBindingsFromProperties();
        }

        private void GetFromControlInternal()
        {
            WriteBindingsToProperties();
        }

        private void SetDefaultValueInternal()
        {
            ResetPropertiesToDefaults();
        }

        public void Reset()
        {
            // Listeners get Resetting before any value changes, so they still see the old
            // settings.
            RaiseEvent(DataControlSettingsEventType.Resetting);
            SetDefaultValueInternal();
            Save();
            SetToControl();
        }

        private readonly IPlugInDataViewForm _ownerForm;
        private EventHandler<DataControlSettingsArgs> _eventHandler;

        public event EventHandler<DataControlSettingsArgs> EventHandler
        {
            add
            {
                // Removing before adding means a handler subscribed twice is still called only
                // once.
                _eventHandler -= value;
                _eventHandler += value;
            }
            remove { _eventHandler -= value; }
        }

        private void RaiseEvent(DataControlSettingsEventType eventType)
        {
            if (_eventHandler != null)
                _eventHandler(this, new DataControlSettingsArgs(eventType));
        }

        private readonly Guid _id;
    }
}

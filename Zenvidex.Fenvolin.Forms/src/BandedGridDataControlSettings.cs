/*
 * Connects the banded grid view's options to controls on its settings form. It first keeps the
 * bindings set up by the base class, then adds four checkbox bindings and one edit-value binding.
 * The checkbox bindings target the grid options and the data options, and the edit-value binding
 * uses the DataFindBehavior enumeration.
 */
namespace Zenvidex.Fenvolin.Forms
{
    using System.Runtime.CompilerServices;
    using Zenvidex.Fenvolin.Data;

    internal class BandedGridDataControlSettings : BaseDataControlSettings<BandedGridViewControl, BandedGridSettingsForm>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal BandedGridDataControlSettings(Zenvidex.Fenvolin.Base.IExtensibleApplication app, Zenvidex.Fenvolin.Base.IPlugInDataViewForm ownerForm) : base(app, ownerForm)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BindProperties()
        {
            // Runs the base bindings first, so the bindings below are added to the shared ones
            // rather than replacing them.
            base.BindProperties();
            // Unlike the bindings below, this one uses a different key for the bound option than
            // for the form property.
            base.Bind<Zenvidex.Fenvolin.Base.IGridOptions>(() => this.DataControl.GridOptions, EncryptedStrings.Get(37182))
                .ToProperty(EncryptedStrings.Get(37204), EncryptedStrings.Get(37230), PropertyType.Boolean, false);
            base.Bind<Zenvidex.Fenvolin.Base.IGridOptions>(() => this.DataControl.GridOptions, EncryptedStrings.Get(37296))
                .ToProperty(EncryptedStrings.Get(37296), EncryptedStrings.Get(37328), PropertyType.Boolean, false);
            // This is the only checkbox binding given true after the property type; the others get
            // false.
            base.Bind<Zenvidex.Fenvolin.Base.IGridOptions>(() => this.DataControl.GridOptions, EncryptedStrings.Get(37404))
                .ToProperty(EncryptedStrings.Get(37404), EncryptedStrings.Get(37434), PropertyType.Boolean, true);
            base.Bind<Zenvidex.Fenvolin.Base.IDataOptions>(() => this.DataControl.Options, EncryptedStrings.Get(37490))
                .ToProperty(EncryptedStrings.Get(37490), EncryptedStrings.Get(37520), PropertyType.Boolean, false);
            // This binding uses EditValue rather than IsChecked, with default(DataFindBehavior)
            // and the enumeration's type passed after it.
            base.Bind<Zenvidex.Fenvolin.Base.IDataOptions>(() => this.DataControl.Options, EncryptedStrings.Get(37576))
                .ToProperty(EncryptedStrings.Get(37576), EncryptedStrings.Get(37604), PropertyType.Integer, default(Zenvidex.Fenvolin.Base.DataFindBehavior), typeof(Zenvidex.Fenvolin.Base.DataFindBehavior));
        }
    }
}

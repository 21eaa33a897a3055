/*
 * Shows one stock card's turnover in a banded grid with no save or discard. GetDataSource loads
 * the turnover list for the RegCardID form parameter. InitializeColumns casts that list to reach
 * its column descriptors and groups them into bands. InitializeToolBar then takes the save and
 * discard commands off the toolbar.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_RegistrationCardTurnoverForm_RegistrationCardsTurnover")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class RegistrationCardTurnoverGridForm : DataViewForm
    {
        #region конструктор

        public RegistrationCardTurnoverGridForm()
        {

        }
        #region конструктор с параметром форма

        public RegistrationCardTurnoverGridForm(IExtensibleApplication app)
            : base(app)
        {

        }

        #endregion конструктор с параметром форма

        #endregion конструктор

        #region InitializeColumns

        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);

            // The cast expects DataSource to hold the RegistrationCardTurnovers list that
            // GetDataSource returns; any other list type throws InvalidCastException here.
            RegistrationCardTurnovers list = (RegistrationCardTurnovers)DataSource;

            IGridBand band;

            // Four bands follow turnover order: opening balance, receipts, issues, closing
            // balance. Each band has a quantity column and a sum column, and every band reuses the
            // same two caption keys, so only the band header tells them apart.
            band = AddGridBand("Вог_ОстН", "Вог_ОстНачПериод");
            AddColumn(list.OpeningBalance, "Вог_Количество", band);
            AddColumn(list.OpeningBalance_Sum, "Вог_Сумма", band);

            band = AddGridBand("Вог_Поступление", "Вог_Поступление");
            AddColumn(list.Receipt, "Вог_Количество", band);
            AddColumn(list.Receipt_Sum, "Вог_Сумма", band);

            band = AddGridBand("Вог_Расход", "Вог_Расход");
            AddColumn(list.Output, "Вог_Количество", band);
            AddColumn(list.Output_Sum, "Вог_Сумма", band);

            band = AddGridBand("Вог_ОстП", "Вог_ОстКонПериод");
            AddColumn(list.ClosingBalance, "Вог_Количество", band);
            AddColumn(list.ClosingBalance_Sum, "Вог_Сумма", band);
        }
        #endregion InitializeColumns

        #region GetDataSource

        protected override BizObjectList GetDataSource()
        {
            // Without an assigned RegCardID there is no card to load, so no list is returned.
            if (!FormParams.NotAssigned("RegCardID"))
                return DataApplication.Inventory.RegistrationCardTurnovers(FormParams["RegCardID"].AsLongInt);
            else
                return null;
        }
        #endregion GetDataSource

        #region InitializeToolBar
        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            // These commands are removed after the base call has set up the toolbar, which leaves
            // this grid with no save or discard command.
            BarCommands.RemoveCommand(DataFormBarCommand.Save);
            BarCommands.RemoveCommand(DataFormBarCommand.Discard);
        }

        #endregion InitializeToolBar
    }
}

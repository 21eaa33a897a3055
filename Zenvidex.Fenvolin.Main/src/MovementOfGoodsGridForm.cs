/*
 * Lists the goods movements of one registration card, read only from this form's toolbar.
 * GetDataSource loads the movements for the RegCardId parameter and yields no data without it.
 * InitializeColumns adds the same nine columns in either view: in a banded grid they are split
 * under Acceptance, Placement and Shipment headings, otherwise they appear flat. The toolbar keeps
 * the base commands except Add and Edit.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_Main_MovementOfGoodsForm_MovementOfGoodsForRegistrationCard")]
    [DataControlStyle(DataControlStyle.TreeView,
                      AllowedDataControlStyle.TreeView | AllowedDataControlStyle.GridView)]
    public class MovementOfGoodsGridForm : DataViewForm
    {
        public MovementOfGoodsGridForm()
        {
        }

        public MovementOfGoodsGridForm(IExtensibleApplication app) : base(app)
        {
        }

        /// <summary>
        /// Base columns are set up first; the cast below requires DataSource to be a
        /// RegCardMovementOfGoods, which GetDataSource returns whenever RegCardId is assigned.
        /// </summary>
        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);

            RegCardMovementOfGoods dataSource = (RegCardMovementOfGoods)this.DataSource;

            // Bands are built only when the data control supports them; the style attribute allows
            // a tree list or a grid view, and any control without IBandedGridControl takes the
            // flat branch.
            if (DataControl is IBandedGridControl grid)
            {
                IGridBand acceptanceBand = grid.Bands.Add("Acceptance");
                acceptanceBand.Caption = Translate.Fenvolin_Main_MovementOfGoodsForm_Acceptance;
                IGridBand placementBand = grid.Bands.Add("Placement");
                placementBand.Caption = Translate.Fenvolin_Main_MovementOfGoodsForm_Placement;
                IGridBand shipmentBand = grid.Bands.Add("Shipment");
                shipmentBand.Caption = Translate.Fenvolin_Main_MovementOfGoodsForm_Shipment;

                // Operation, date, document number, supplier and consumer all sit under the
                // Acceptance band.
                AddColumn(dataSource.Operation, Translate.Fenvolin_Main_MovementOfGoodsForm_Operation, acceptanceBand);
                AddColumn(dataSource.Date, Translate.Fenvolin_Main_MovementOfGoodsForm_Date, acceptanceBand);
                AddColumn(dataSource.AccDocNumber, Translate.Fenvolin_Main_MovementOfGoodsForm_AccDocNumber, acceptanceBand);
                AddColumn(dataSource.SupplierName, Translate.Fenvolin_Main_MovementOfGoodsForm_SupplierName, acceptanceBand);
                AddColumn(dataSource.ConsumerName, Translate.Fenvolin_Main_MovementOfGoodsForm_ConsumerName, acceptanceBand);
                AddColumn(dataSource.StockPlacementQuantity, Translate.Fenvolin_Main_MovementOfGoodsForm_StockPlacementQuantity, placementBand);
                AddColumn(dataSource.StockPlacementSum, Translate.Fenvolin_Main_MovementOfGoodsForm_StockPlacementSum, placementBand);
                // The removal columns reuse the placement captions, so only the Shipment band
                // heading tells them apart from the placement columns.
                AddColumn(dataSource.StockRemovalQuantity, Translate.Fenvolin_Main_MovementOfGoodsForm_StockPlacementQuantity, shipmentBand);
                AddColumn(dataSource.StockRemovalSum, Translate.Fenvolin_Main_MovementOfGoodsForm_StockPlacementSum, shipmentBand);
            }
            else
            {
                // Same nine columns in the same order, added without bands or explicit captions.
                AddColumn(dataSource.Operation);
                AddColumn(dataSource.Date);
                AddColumn(dataSource.AccDocNumber);
                AddColumn(dataSource.SupplierName);
                AddColumn(dataSource.ConsumerName);
                AddColumn(dataSource.StockPlacementQuantity);
                AddColumn(dataSource.StockPlacementSum);
                AddColumn(dataSource.StockRemovalQuantity);
                AddColumn(dataSource.StockRemovalSum);
            }
        }

        protected override BizObjectList GetDataSource()
        {
            // Without a RegCardId the form gets a null data source.
            if (!FormParams.NotAssigned(Consts.RegCardId))
            {
                return DataApplication.Inventory.RegCardMovementOfGoods(FormParams[Consts.RegCardId].AsLongInt);
            }

            return null;
        }

        protected override void InitializeToolBar()
        {
            base.InitializeToolBar();

            // Add and Edit are removed from the commands the base set up, so no row can be created
            // or edited from this toolbar.
            BarCommands.RemoveCommand(ButtonConst.CreateNew);
            BarCommands.RemoveCommand(ButtonConst.Edit);
        }
    }
}

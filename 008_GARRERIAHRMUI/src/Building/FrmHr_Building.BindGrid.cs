/*
 * Builds the form's data grid in one of two layouts, chosen by the current transaction id. Any
 * transaction other than the contract type gets a grid over the building equipment table. The
 * contract type gets a grid over the building pay group table. Each column is set up by looking up
 * the table's field info by name and passing display options. Once the columns are set, the data
 * is bound and a cell-style handler is attached to the grid view.
 */
using DevExpress.XtraTab;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Building;
using Resources;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building : FrmBase2
    {
        /// <summary>
        /// Overrides the base form's grid setup. The steps run in a fixed order: create the grid
        /// from a table, configure that table's columns, bind the data, then hook styling.
        /// </summary>
        public override void BindGrid()
        {
            // Any transaction id that differs from the contract type, including ones added later,
            // falls into the equipment layout. Only an exact contract match reaches the pay group
            // branch.
            if (StringComparer2.NotEqual(TranId, Hr_Building_Tran_Type.CONTRACT))
            {
                // Reads a system variable once and converts it to an int. Several equipment number
                // columns share this value, so changing the variable changes all of them together.
                // The other number columns use fixed constants instead.
                int i = IntUnboxer.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1149550)));
                // Registers the equipment table from the shared data set as the grid source. The
                // column calls below look fields up on this same table, so the source and the
                // field lookups must stay on one table.
                Grid.CreateGrid(ObjectManager.DataSet, buildingManager.hr_building_equipment.DataTable, buildingManager.hr_building_equipment.TableName);
                // Each text column gets two boolean flags. They are formed by testing a constant
                // against zero, so any nonzero constant means true.
                this.grid.SetTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(414984) != 0, IntConstants.Get(414988) != 0);
                this.grid.SetTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(5781)), IntConstants.Get(414992) != 0, IntConstants.Get(414996) != 0);
                // This column uses a lookup text editor rather than plain text, with a single
                // flag.
                this.grid.SetLookupTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(277135)), IntConstants.Get(415000) != 0);
                this.grid.SetTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(277150)), IntConstants.Get(415004) != 0, IntConstants.Get(415008) != 0);
                // This column and the ones at 25, 26 and 32 take the shared system value read
                // above.
                this.grid.SetNumberColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(30046)), i);
                this.grid.SetNumberColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(30069)), i);
                this.grid.SetNumberColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(1149573)), i);
                this.grid.SetNumberColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(24379)), IntConstants.Get(415012));
                // This column is formatted as a percentage rather than a plain number.
                this.grid.SetPercentColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(1149600)), IntConstants.Get(415016));
                this.grid.SetNumberColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(1149617)), IntConstants.Get(415020));
                this.grid.SetTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(22259)), IntConstants.Get(415024) != 0, IntConstants.Get(415028) != 0);
                this.grid.SetTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(1149638)), IntConstants.Get(415032) != 0, IntConstants.Get(415036) != 0);
                this.grid.SetNumberColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(1149665)), i);
                this.grid.SetTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(1149696)), IntConstants.Get(415040) != 0, IntConstants.Get(415044) != 0);
                this.grid.SetTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(415048) != 0, IntConstants.Get(415052) != 0);
                this.grid.SetTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(684745)), IntConstants.Get(415056) != 0, IntConstants.Get(415060) != 0);
                this.grid.SetTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(1149725)), IntConstants.Get(415064) != 0, IntConstants.Get(415068) != 0);
                this.grid.SetTextColumn(this.buildingManager.hr_building_equipment.GetFieldInfo(StringTable.Get(1149754)), IntConstants.Get(415072) != 0, IntConstants.Get(415076) != 0);
            }
            else
            {
                // In the contract layout, the pay group table replaces the equipment table as both
                // the grid source and the source of field info for every column below.
                Grid.CreateGrid(ObjectManager.DataSet, buildingManager.hr_building_pay_group.DataTable, buildingManager.hr_building_pay_group.TableName);
                this.grid.SetTextColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(415080) != 0, IntConstants.Get(415084) != 0);
                this.grid.SetTextColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(5781)), IntConstants.Get(415088) != 0, IntConstants.Get(415092) != 0);
                // The combo's choices come from the building pay type list, fetched through the
                // main application object each time the grid is built.
                this.grid.SetComboMultiColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(1149783)), Hr_Building_Pay_Type.GetHrBuildingPayType(GARRERIAMain));
                this.grid.SetNumberColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(1149792)), IntConstants.Get(415096));
                this.grid.SetTextColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(1149813)), IntConstants.Get(415100) != 0, IntConstants.Get(415104) != 0);
                this.grid.SetDateColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(1149842)), "", "");

                this.grid.SetNumberColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(23130)), IntConstants.Get(415108));
                this.grid.SetNumberColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(3775)), IntConstants.Get(415112));

                this.grid.SetNumberColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(1149865)), IntConstants.Get(415116));
                this.grid.SetNumberColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(1149886)), IntConstants.Get(415120));
                this.grid.SetNumberColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(1149893)), IntConstants.Get(415124));

                this.grid.SetNumberColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(1149914)), IntConstants.Get(415128));
                this.grid.SetNumberColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(1149933)), IntConstants.Get(415132));
                this.grid.SetDateColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(1149958)), "", "");
                this.grid.SetTextColumn(this.buildingManager.hr_building_pay_group.GetFieldInfo(StringTable.Get(42156)), IntConstants.Get(415136) != 0, IntConstants.Get(415140) != 0);
            }
            // Binds the data only after every column is configured, so the bound view uses the
            // settings above.
            Grid.BindData();
            // Attaches the row cell style handler after binding. Because += does not check for an
            // existing subscription, every run of BindGrid adds the handler once more.
            grid.ViewGrid.RowCellStyle += OnRowCellStyle;
        }
    }
}

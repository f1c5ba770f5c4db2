/*
 * Builds the grid for the building-provider form from one of three tables held by providerManager,
 * chosen by TranId. Each branch first creates the grid over its table from ObjectManager.DataSet
 * and then sets up that table's columns one field at a time through GetFieldInfo, using a setter
 * per kind of column: text, date, number, percent, check or lookup. After the chosen branch,
 * BindData runs once. Column setup has to come after CreateGrid and before BindData, and fields
 * must be taken from the same table the grid was created on.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.HRMBusiness.Hr;
using GARRERIA.Tools;
using Resources;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider : FrmBase2
    {
        /// <summary>
        /// Only one table is shown per call. NEW_PRO and WIRING_PRO each pick their own table, and
        /// every other TranId value falls through to the hr_maintenance branch. Calling this again
        /// after TranId changes rebuilds the grid on the other table.
        /// </summary>
        public override void BindGrid()
        {
            if (TranId == Hr_Building_Provider_Tran_Type.NEW_PRO)
            {
                // Creating the grid on hr_provider_detail comes before the column calls because
                // they describe fields of this same table.
                Grid.CreateGrid(ObjectManager.DataSet, this.providerManager.hr_provider_detail.DataTable, this.providerManager.hr_provider_detail.TableName);

                // The boolean flags in this method come from comparing a looked-up integer with
                // zero. Any nonzero value gives true, and zero gives false. For example, a lookup
                // that returns 1 passes true and one that returns 0 passes false.
                grid.SetTextColumn(this.providerManager.hr_provider_detail.GetFieldInfo(HrConstants.empl_code), true, IntConstants.Get(421372) != 0);
                grid.SetTextColumn(this.providerManager.hr_provider_detail.GetFieldInfo(HrConstants.full_name_vn), true, IntConstants.Get(421380) != 0);
                grid.SetTextColumn(this.providerManager.hr_provider_detail.GetFieldInfo(SystemConstants.division_name), true, IntConstants.Get(421388) != 0);
                // Date columns here are given two empty strings rather than explicit values.
                grid.SetDateColumn(this.providerManager.hr_provider_detail.GetFieldInfo(SystemConstants.date_of_joining), "", "");
                grid.SetTextColumn(this.providerManager.hr_provider_detail.GetFieldInfo(HrConstants.leave_type_name), true, IntConstants.Get(421396) != 0);
                // The number of decimal places for this numeric column comes from a looked-up
                // integer, not from a fixed value.
                grid.SetNumberColumn(this.providerManager.hr_provider_detail.GetFieldInfo(HrConstants.working_days), IntConstants.Get(421400));
                grid.SetDateColumn(this.providerManager.hr_provider_detail.GetFieldInfo(SystemConstants.mandate_date), "", "");
                // is_loan is the only field in this branch shown as a check column.
                grid.SetCheckColumn(this.providerManager.hr_provider_detail.GetFieldInfo(HrConstants.is_loan));
                grid.SetTextColumn(this.providerManager.hr_provider_detail.GetFieldInfo(SystemConstants.status), true, IntConstants.Get(421408) != 0);
            }
            else if (TranId == Hr_Building_Provider_Tran_Type.WIRING_PRO)
            {
                // This precision is read once from SystemVars, under a key taken from StringTable,
                // and then unboxed to int. If the stored value is not a boxed int, the cast throws
                // InvalidCastException. If it is null, unboxing throws NullReferenceException, so
                // the grid is never created for this branch.
                int decimals = (int)GARRERIAMain.SystemVars[StringTable.Get(1149550)];

                // The WIRING_PRO branch creates its grid on hr_building_equipment, and all the
                // column calls up to the end of the branch refer to that table.
                Grid.CreateGrid(ObjectManager.DataSet, this.providerManager.hr_building_equipment.DataTable, this.providerManager.hr_building_equipment.TableName);
                grid.SetTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.empl_code), true, IntConstants.Get(421416) != 0);
                grid.SetTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.full_name_vn), true, IntConstants.Get(421424) != 0);
                // asset_type_id is a lookup column, which takes only one flag, unlike the text
                // columns with their two boolean arguments.
                grid.SetLookupTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.asset_type_id), IntConstants.Get(421428) != 0);
                grid.SetTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.asset_name), true, IntConstants.Get(421436) != 0);
                // quantity, stock_donvi_quanly, quantity_trans and stock_quantity all share the
                // system-wide decimals value, so they always show the same precision.
                grid.SetNumberColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.quantity), decimals);
                grid.SetNumberColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.stock_donvi_quanly), decimals);
                grid.SetNumberColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.quantity_trans), decimals);
                // Unlike the quantity columns, any_virus_fund, conspiracy and world_fund each get
                // their own looked-up precision.
                grid.SetNumberColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.any_virus_fund), IntConstants.Get(421440));
                // conspiracy is the only field in this method set up as a percent column.
                grid.SetPercentColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.conspiracy), IntConstants.Get(421444));
                grid.SetNumberColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.world_fund), IntConstants.Get(421448));
                grid.SetTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(SystemConstants.transaction_type), true, IntConstants.Get(421456) != 0);
                grid.SetTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(SystemConstants.stock_code), true, IntConstants.Get(421464) != 0);
                grid.SetNumberColumn(this.providerManager.hr_building_equipment.GetFieldInfo(SystemConstants.stock_quantity), decimals);
                grid.SetTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.provider_facility_type_code), true, IntConstants.Get(421472) != 0);
                grid.SetTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(HrConstants.provider_facility_name), true, IntConstants.Get(421480) != 0);
                grid.SetTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(SystemConstants.vat_code), true, IntConstants.Get(421488) != 0);
                grid.SetTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(SystemConstants.reason_dup), true, IntConstants.Get(421496) != 0);
                grid.SetTextColumn(this.providerManager.hr_building_equipment.GetFieldInfo(SystemConstants.reason_rule_type_id), true, IntConstants.Get(421504) != 0);
            }
            else
            {
                // This branch covers every TranId other than NEW_PRO and WIRING_PRO and binds the
                // grid to hr_maintenance.
                Grid.CreateGrid(ObjectManager.DataSet, this.providerManager.hr_maintenance.DataTable, this.providerManager.hr_maintenance.TableName);
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.empl_code), true, IntConstants.Get(421512) != 0);
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.full_name_vn), true, IntConstants.Get(421520) != 0);
                grid.SetDateColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.maintenance_date), "", "");
                grid.SetDateColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.room_cleaning_date), "", "");
                // wage and amount each get a separately looked-up precision.
                grid.SetNumberColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.wage), IntConstants.Get(421524));
                grid.SetNumberColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.amount), IntConstants.Get(421528));
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.foreign_care_code), true, IntConstants.Get(421536) != 0);
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.foreign_care_name), true, IntConstants.Get(421544) != 0);
                grid.SetDateColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.date_of_birth), "", "");
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.identity_card), true, IntConstants.Get(421552) != 0);
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.birthplace_of_birth), true, IntConstants.Get(421560) != 0);
                grid.SetDateColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.identity_date), "", "");
                // These text columns find their fields through names from StringTable instead of
                // named constants. Both of their boolean arguments come from lookups, where other
                // text columns pass a literal true as the first one.
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(StringTable.Get(1161854)), IntConstants.Get(421564) != 0, IntConstants.Get(421568) != 0);
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(StringTable.Get(1161901)), IntConstants.Get(421572) != 0, IntConstants.Get(421576) != 0);
                // This date field is also found by a StringTable name, so it depends on that
                // lookup matching a column in hr_maintenance.
                grid.SetDateColumn(this.providerManager.hr_maintenance.GetFieldInfo(StringTable.Get(1161960)), "", "");
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(StringTable.Get(1162007)), IntConstants.Get(421580) != 0, IntConstants.Get(421584) != 0);
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(StringTable.Get(1162058)), IntConstants.Get(421588) != 0, IntConstants.Get(421592) != 0);
                grid.SetDateColumn(this.providerManager.hr_maintenance.GetFieldInfo(StringTable.Get(1162121)), "", "");
                // nationality_code, province_code and district_code are lookup columns, each with
                // a single flag taken from a lookup.
                grid.SetLookupTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.nationality_code), IntConstants.Get(421596) != 0);
                grid.SetLookupTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.province_code), IntConstants.Get(421600) != 0);
                grid.SetLookupTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.district_code), IntConstants.Get(421604) != 0);
                grid.SetDateColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.first_issue_date), "", "");
                grid.SetNumberColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.period_signing), IntConstants.Get(421608));
                // insurance_number is set up as a numeric column, with its precision coming from a
                // lookup.
                grid.SetNumberColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.insurance_number), IntConstants.Get(421612));
                grid.SetDateColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.contract_date), "", "");
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.quotation_code), true, IntConstants.Get(421620) != 0);
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.insurance_company_code), true, IntConstants.Get(421628) != 0);
                grid.SetTextColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.point_code), true, IntConstants.Get(421636) != 0);
                grid.SetDateColumn(this.providerManager.hr_maintenance.GetFieldInfo(SystemConstants.incentive_date), "", "");
                // holding_plan and building close the branch as numeric columns, each with its own
                // looked-up precision.
                grid.SetNumberColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.holding_plan), IntConstants.Get(421640));
                grid.SetNumberColumn(this.providerManager.hr_maintenance.GetFieldInfo(HrConstants.building), IntConstants.Get(421644));
            }

            // BindData sits outside the branches, so it runs whichever table was chosen, and it
            // does so only after all of that table's columns are configured.
            Grid.BindData();
        }
    }
}

using System;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareUI.Common
{
    public partial class GetTypeDic
    {
        /// <summary>
        /// Maps a table name to the edit-list form of this part that edits its rows in a grid (the
        /// table each list form of the same name loads). Any other name is an error, as in
        /// GetTypeDicBase.GetTypeEditList.
        /// </summary>
        public static Type GetTypeEditList(string tablename)
        {
            switch (tablename.ToLower())
            {
                case "dm_airline": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Airline_EditList);
                case "dm_airport": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Airport_EditList);
                case "dm_branch": return typeof(GARRERIA.ShareUI.POS.FrmDm_Branch_EditList);
                case "dm_building": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Building_EditList);
                case "dm_contract_class": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Contract_Class_EditList);
                case "dm_email_template": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Email_Template_EditList);
                case "dm_extra_charge": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Extra_Charge_EditList);
                case "dm_fa_frequency": return typeof(GARRERIA.ShareUI.Acc.FrmDm_FA_Frequency_EditList);
                case "dm_fa_repair_solution": return typeof(GARRERIA.ShareUI.Acc.FrmDm_FA_Repair_Solution_EditList);
                case "dm_fa_status": return typeof(GARRERIA.ShareUI.Acc.FrmDm_FA_Status_EditList);
                case "dm_fa_status_asset": return typeof(GARRERIA.ShareUI.Acc.FrmDm_FA_Status_Asset_EditList);
                case "dm_fa_transfer": return typeof(GARRERIA.ShareUI.Acc.FrmDm_FA_Transfer_EditList);
                case "dm_floor": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Floor_EditList);
                case "dm_group_purpose_use": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Group_Purpose_Use_EditList);
                case "dm_hamlets": return typeof(GARRERIA.ShareUI.HRM.FrmDm_Hamlets_EditList);
                case "dm_hr_leave_reason": return typeof(GARRERIA.ShareUI.HRM.FrmDm_Leave_Reason_EditList);
                case "dm_hr_work_place": return typeof(GARRERIA.ShareUI.HRM.FrmDm_Hr_Work_Place_EditList);
                case "dm_industry": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Industry_EditList);
                case "dm_item_class1": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Item_Class1_EditList);
                case "dm_membership_type": return typeof(GARRERIA.ShareUI.POS.FrmDm_Membership_Class_EditList);
                case "dm_network_maketing": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Network_Maketing_EditList);
                case "dm_network_maketing_type3": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Network_Maketing_Type3_EditList);
                case "dm_network_maketing_type4": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Network_Maketing_Type4_EditList);
                case "dm_network_maketing_type5": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Network_Maketing_Type5_EditList);
                case "dm_network_maketing_type6": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Network_Maketing_Type6_EditList);
                case "dm_payment_method": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Payment_Method_EditList);
                case "dm_phone_internal": return typeof(GARRERIA.ShareUI.POS.FrmDm_Phone_Internal_EditList);
                case "dm_pr_detail_class1": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Pr_Detail_Class1_EditList);
                case "dm_pr_hr_organization": return typeof(GARRERIA.ShareUI.HRM.FrmDm_Hr_Organization_EditList);
                case "dm_pr_project_type": return typeof(GARRERIA.ShareUI.HRM.FrmDm_Pr_Project_Type_EditList);
                case "dm_prints": return typeof(GARRERIA.ShareUI.POS.FrmDm_Prints_EditList);
                case "dm_priority_level": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Priority_Level_EditList);
                case "dm_religion": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Religion_EditList);
                case "dm_room": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Room_EditList);
                case "dm_room_amenities": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Room_Amenities_EditList);
                case "dm_room_class": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Room_Class_EditList);
                case "dm_season": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Season_EditList);
                case "dm_service": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Service_EditList);
                case "dm_streets": return typeof(GARRERIA.ShareUI.HRM.FrmDm_Streets_EditList);
                case "dm_uniform": return typeof(GARRERIA.ShareUI.HRM.FrmDm_Uniform_EditList);
                case "dm_vehicle": return typeof(GARRERIA.ShareUI.TP.Vehicle.FrmDm_Vehicle_EditList);
                case "dm_vehicle_driver": return typeof(GARRERIA.ShareUI.TP.Vehicle.FrmDm_Vehicle_Driver_EditList);
                case "dm_vehicle_extra": return typeof(GARRERIA.ShareUI.TP.Vehicle.FrmDm_Vehicle_Extra_EditList);
                case "dm_vehicle_quality": return typeof(GARRERIA.ShareUI.TP.Vehicle.FrmDm_Vehicle_Quality_EditList);
                case "dm_vehicle_type_of": return typeof(GARRERIA.ShareUI.TP.Vehicle.FrmDm_Vehicle_Type_Of_EditList);
                case "dm_warehouse": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Warehouse_EditList);
                case "dm_warehouse_class": return typeof(GARRERIA.ShareUI.Acc.FrmDm_Warehouse_Class_EditList);
                case "dm_zone": return typeof(GARRERIA.ShareUI.Hotel.FrmDm_Zone_EditList);
                default: throw new GARRERIAException("MSG_GETTYPELIST_ERROR");
            }
        }
    }
}

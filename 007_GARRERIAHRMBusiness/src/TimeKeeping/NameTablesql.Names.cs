// Names that Hr_Request_Err_Timekeeping.cs read as NameTablesql.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class NameTablesql
    {
        public const char Condition_Character = ','; // the separator of Condition_String, as a char for Split
        public const string Condition_String = ","; // joins id lists that Functions.PopulateString reads as a comma list
        public const string Condition_String_Robot = "Condition_String_Robot";
        public const string End_Where_OrderBy = "";
        public const string Hr_Request_Err_Timekeeping_AddNew_Job_Tran_Id = "Hr_Request_Err_Timekeeping_AddNew_Job_Tran_Id";
        public const string Hr_Request_Err_Timekeeping_AddNew_Reason_Err_Id = "Hr_Request_Err_Timekeeping_AddNew_Reason_Err_Id";
        public const string Hr_Request_Err_Timekeeping_Approved_Manage = "Hr_Request_Err_Timekeeping_Approved_Manage";
        public const string Hr_Request_Err_Timekeeping_CheckBusinessRules_Job_Tran_Id = "Hr_Request_Err_Timekeeping_CheckBusinessRules_Job_Tran_Id";
        public const string Hr_Request_Err_Timekeeping_CheckBusinessRules_PrKeys_Id = "Hr_Request_Err_Timekeeping_CheckBusinessRules_PrKeys_Id";
        public const string Hr_Request_Err_Timekeeping_CheckPermissionDate = "Hr_Request_Err_Timekeeping_CheckPermissionDate";
        public const string Hr_Request_Err_Timekeeping_CheckPermissionDate_Employee_Id = "Hr_Request_Err_Timekeeping_CheckPermissionDate_Employee_Id";
        public const string Hr_Request_Err_Timekeeping_CheckPermissionDate_Table = "Hr_Request_Err_Timekeeping_CheckPermissionDate_Table";
        public const string Hr_Request_Err_Timekeeping_CheckPermissionDate_Where = "";
        public const string Hr_Request_Err_Timekeeping_CheckPermissionDate_Where_Employee_Id = "";
        public const string Hr_Request_Err_Timekeeping_CheckPermissionDate_Where_Job_Tran_Pr_Org_Related = "";
        public const string Hr_Request_Err_Timekeeping_CheckPermissionDate_Where_Org_Related = "";
        public const string Hr_Request_Err_Timekeeping_CheckPermissionDate_Where_Where_CreatedDate = "";
        public const string Hr_Request_Err_Timekeeping_Day_End = "Hr_Request_Err_Timekeeping_Day_End";
        public const string Hr_Request_Err_Timekeeping_Day_Start = "Hr_Request_Err_Timekeeping_Day_Start";
        public const string Hr_Request_Err_Timekeeping_Draft = "Hr_Request_Err_Timekeeping_Draft";
        public const string Hr_Request_Err_Timekeeping_End = "Hr_Request_Err_Timekeeping_End";
        public const string Hr_Request_Err_Timekeeping_Job_Tran_Config_Employee_Step_Employee_Id = "Hr_Request_Err_Timekeeping_Job_Tran_Config_Employee_Step_Employee_Id";
        public const string Hr_Request_Err_Timekeeping_Job_Tran_Config_Employee_Step_Table = "Hr_Request_Err_Timekeeping_Job_Tran_Config_Employee_Step_Table";
        public const string Hr_Request_Err_Timekeeping_Job_Tran_Config_Employee_Step_TableName = "Hr_Request_Err_Timekeeping_Job_Tran_Config_Employee_Step_TableName";
        public const string Hr_Request_Err_Timekeeping_Job_Tran_Id = "Hr_Request_Err_Timekeeping_Job_Tran_Id";
        public const string Hr_Request_Err_Timekeeping_Job_Tran_Pr_Organization_Id_Filter = "Hr_Request_Err_Timekeeping_Job_Tran_Pr_Organization_Id_Filter";
        public const string Hr_Request_Err_Timekeeping_Job_Tran_Pr_Organization_Id_String = "Hr_Request_Err_Timekeeping_Job_Tran_Pr_Organization_Id_String";
        public const string Hr_Request_Err_Timekeeping_Job_Tran_Status_Id_Filter = "Hr_Request_Err_Timekeeping_Job_Tran_Status_Id_Filter";
        public const string Hr_Request_Err_Timekeeping_LoadDataByID = "Hr_Request_Err_Timekeeping_LoadDataByID";
        public const string Hr_Request_Err_Timekeeping_LoadDataFCM = "Hr_Request_Err_Timekeeping_LoadDataFCM";
        public const string Hr_Request_Err_Timekeeping_LoadDataStep_End = "Hr_Request_Err_Timekeeping_LoadDataStep_End";
        public const string Hr_Request_Err_Timekeeping_LoadDataStep_SelectU = "";
        public const string Hr_Request_Err_Timekeeping_LoadDataStep_Where_1_1 = "";
        public const string Hr_Request_Err_Timekeeping_LoadDataUnexpectedLeave = "Hr_Request_Err_Timekeeping_LoadDataUnexpectedLeave";
        public const string Hr_Request_Err_Timekeeping_LoadEmptyData = "Hr_Request_Err_Timekeeping_LoadEmptyData";
        public const string Hr_Request_Err_Timekeeping_Local_network = "Hr_Request_Err_Timekeeping_Local_network";
        public const string Hr_Request_Err_Timekeeping_ORDER_BY_CreatedDate = "Hr_Request_Err_Timekeeping_ORDER_BY_CreatedDate";
        public const string Hr_Request_Err_Timekeeping_SearchBy_PositionName = "Hr_Request_Err_Timekeeping_SearchBy_PositionName";
        public const string Hr_Request_Err_Timekeeping_Step_Employee_Id = "Hr_Request_Err_Timekeeping_Step_Employee_Id";
        public const string Hr_Request_Err_Timekeeping_Step_Employee_Id_1 = "Hr_Request_Err_Timekeeping_Step_Employee_Id_1";
        public const string Hr_Request_Err_Timekeeping_Unexpected_Leave_End = "Hr_Request_Err_Timekeeping_Unexpected_Leave_End";
        public const string Hr_Request_Err_Timekeeping_Unexpected_Leave_Job_Tran_Id = "Hr_Request_Err_Timekeeping_Unexpected_Leave_Job_Tran_Id";
        public const string Hr_Request_Err_Timekeeping_Unsigned_EXTRA = "Hr_Request_Err_Timekeeping_Unsigned_EXTRA";
        public const string Hr_Request_Err_Timekeeping_WHERE_NO_Job_Tran_Id_Field = "";
        public const string Hr_Request_Err_Timekeeping_where_null = "";
        public const string Job_Tran_Config_Employee_Step_Or = "Job_Tran_Config_Employee_Step_Or";
        public const string Job_Tran_Employee_id_Filter = "Job_Tran_Employee_id_Filter";
        public const string Job_Tran_Field_Operators_Equal = "Job_Tran_Field_Operators_Equal";
        public const string Job_Tran_Status = "Job_Tran_Status";
        public const string Job_Tran_Status_Id_Filter = "Job_Tran_Status_Id_Filter";
        public const string Job_Tran_Status_WITHDRAW = "Job_Tran_Status_WITHDRAW";
        public const string Job_Tran_Where_Day_Start = "";
        public const string Job_Tran_Where_No_Job_Tran_Id = "";
        public const string Job_Tran_Where_No_Withdraw = "";
        public const string Job_Tran_Where_Position_Machine = "";
        public const string Job_Tran_Where_Step_Machine = "";
        public const string Job_Tran_Where_Step_Machine_FieldName = "";
        public const string Like_Prefix = "Like_Prefix";
        public const string Like_Suffix = "Like_Suffix";
        public const string PrKeys_Filter = "PrKeys_Filter";
        public const string PrKeys_TableName = "PrKeys_TableName";
        public const string SearchBy_PositionName = "SearchBy_PositionName";
        public const string Where_Job_Tran_Pr_Organization_Id = "";
    }
}

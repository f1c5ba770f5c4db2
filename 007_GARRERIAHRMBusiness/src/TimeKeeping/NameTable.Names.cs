// Names that Hr_Request_Err_Timekeeping.cs read as NameTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class NameTable
    {
        public const string Adjustment_Pay_Type_TableName = "Adjustment_Pay_Type_TableName";
        public const string Employee_TableName = "Employee_TableName";
        public const string Hr_Err_Time_Keeping_TableName = "Hr_Err_Time_Keeping_TableName";
        public const string Hr_Request_Err_Timekeeping_TableName = "Hr_Request_Err_Timekeeping_TableName";
        public const string Hr_Request_Err_Timekeeping_Type_TableName = "Hr_Request_Err_Timekeeping_Type_TableName";
        public const string Job_Tran_Config_Employee_Step_TableName = "Job_Tran_Config_Employee_Step_TableName";
        public const string Job_Tran_Pr_Organization_Contly_Table = "Job_Tran_Pr_Organization_Contly_Table";
        public const string Job_Tran_Pr_Organization_Contly_TableName = "Job_Tran_Pr_Organization_Contly_TableName";
        public const string Job_Tran_Pr_Organization_Table = "Job_Tran_Pr_Organization_Table";
        public const string Job_Tran_Pr_Organization_TableName = "Job_Tran_Pr_Organization_TableName";
        public const string Job_Tran_Status_TableName = "Job_Tran_Status_TableName";
        public const string Job_Tran_Step_Invole_TableName = "Job_Tran_Step_Invole_TableName";
        public const string PrKeys_TableName = "PrKeys_TableName";
        public const string Reason_Err_TableName = "Reason_Err_TableName";
    }
}

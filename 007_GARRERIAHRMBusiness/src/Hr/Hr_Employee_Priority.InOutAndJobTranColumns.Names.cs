// Members the other pieces of Hr_Employee_Priority use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Priority
    {
        private const string A_Hr_Employee_Id = "A_Hr_Employee_Id";
        private const string A_Job_Tran_Id = "A_Job_Tran_Id";
        private const string A_In_Out_Id = "A_In_Out_Id";
        private const string A_Om_In_Out_Type_Id = "A_Om_In_Out_Type_Id";
        private const string A_Om_In_Out_Status_Id = "A_Om_In_Out_Status_Id";
        private const string A_Om_In_Out_Reason_Id = "A_Om_In_Out_Reason_Id";
        private const string A_Job_Tran_Status_Id = "A_Job_Tran_Status_Id";
        private const string C_HR_JOB_TRAN_STATUS = "C_HR_JOB_TRAN_STATUS";
        private const string A_Job_Tran_Status_Name = "A_Job_Tran_Status_Name";
        private const string A_Description = "A_Description";
        private const string A_Update_By_Id = "A_Update_By_Id";
        private const string A_Hr_Employee_Position_Id = "A_Hr_Employee_Position_Id";
        private const string A_Hr_Employee_Code = "A_Hr_Employee_Code";
        private const string A_Job_Tran_Date_From = "A_Job_Tran_Date_From";
        private const string A_Job_Tran_Date_To = "A_Job_Tran_Date_To";
        private const string A_Job_Tran_Type_Id = "A_Job_Tran_Type_Id";
        private string T_Hr_Employee;
        private const string A_Hr_Employee_Organization_Id = "A_Hr_Employee_Organization_Id";
        private const string A_Effective_Date = "A_Effective_Date";
        private string T_Hr_Employee_Job_History;
        private const string A_Om_In_Out_Time_Min = "A_Om_In_Out_Time_Min";
        private const string STRING_EMPTY = "";
    }
}

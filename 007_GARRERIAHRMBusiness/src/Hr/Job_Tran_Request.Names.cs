// Names that callers read as Job_Tran_Request.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Job_Tran_Request
    {
        public const string strDay_End = "Day_End";
        public const string strDay_Start = "Day_Start";
        public const string strEmp_Org_Id = "Emp_Org_Id";
        public const string strEmp_Org_Max_Id = "Emp_Org_Max_Id";
        public const string strEmp_Org_Max_Name = "Emp_Org_Max_Name";
        public const string strEmp_Org_Name = "Emp_Org_Name";
        public const string strEmployee_id = "Employee_id";
        public const string strIniciator = "Iniciator";
        public const string strJob_Tran_Id = "Job_Tran_Id";
        public const string strJob_Tran_Request_Id = "Job_Tran_Request_Id";
        public const string strJob_Tran_Request_Name = "Job_Tran_Request_Name";
        public const string strManager_Id = "Manager_Id";
        public const string strManager_Name = "Manager_Name";
        public const string strPr_Org_Id = "Pr_Org_Id";
        public const string strPr_Org_Name = "Pr_Org_Name";
        public const string strPriority_Level_Id = "Priority_Level_Id";
        public const string strStatus_Id = "Status_Id";
        public const string strStatus_Name = "Status_Name";
    }
}

// Names that callers read as Job_Tran_Request.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Job_Tran_Request
    {
        public const string strDay_End = "";
        public const string strDay_Start = "strDay_Start";
        public const string strEmp_Org_Id = "strEmp_Org_Id";
        public const string strEmp_Org_Max_Id = "strEmp_Org_Max_Id";
        public const string strEmp_Org_Max_Name = "strEmp_Org_Max_Name";
        public const string strEmp_Org_Name = "strEmp_Org_Name";
        public const string strEmployee_id = "strEmployee_id";
        public const string strIniciator = "strIniciator";
        public const string strJob_Tran_Id = "strJob_Tran_Id";
        public const string strJob_Tran_Request_Id = "strJob_Tran_Request_Id";
        public const string strJob_Tran_Request_Name = "strJob_Tran_Request_Name";
        public const string strManager_Id = "strManager_Id";
        public const string strManager_Name = "strManager_Name";
        public const string strPr_Org_Id = "strPr_Org_Id";
        public const string strPr_Org_Name = "strPr_Org_Name";
        public const string strPriority_Level_Id = "strPriority_Level_Id";
        public const string strStatus_Id = "strStatus_Id";
        public const string strStatus_Name = "strStatus_Name";
    }
}

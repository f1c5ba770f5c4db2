// Names that Hr_Employee_Leave_About_Web.LoadDataByPosition.cs reads as DataConstantJobOfferManagement.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DataConstantJobOfferManagement
    {
        public const string C_End_Day = "C_End_Day";
        public const string C_Group_Position_Id = "C_Group_Position_Id";
        public const string C_Job_Tran_Id = "C_Job_Tran_Id";
        public const string C_NO_CHECK = "C_NO_CHECK";
        public const string C_Organization_Id = "C_Organization_Id";
        public const string C_PR_ORG_ID = "C_PR_ORG_ID";
        public const string C_Position_Id = "C_Position_Id";
        public const string C_Pr_Key_List = "C_Pr_Key_List";
        public const string C_STATUS = "C_STATUS";
        public const string C_Start_Day = "C_Start_Day";
        public const string C_Step_Employee_Id = "C_Step_Employee_Id";
    }
}

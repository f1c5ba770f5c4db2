// Members the other pieces of Hr_Employee_Priority use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Priority
    {
        private const string IN_OUT_TYPE_OVERTIME = "IN_OUT_TYPE_OVERTIME";
        private const string OVERTIME_STATUS_WAIT = "OVERTIME_STATUS_WAIT";
        private const string OVERTIME_REASON_DEFAULT = "OVERTIME_REASON_DEFAULT";
        private const string RESOURCE_MP_USER = "RESOURCE_MP_USER";
        /// <summary>First row position and step of CheckBusinessRules; added to a day difference it counts both end days.</summary>
        private const int MIN_VALUE = 1;
        private const string E_HR_HAS_NO_VALUE = "E_HR_HAS_NO_VALUE";
        private const string E_HR_PERMISSION_DENIED = "E_HR_PERMISSION_DENIED";
        private const string E_HR_EMPLOYEE_CODE_HAS_NO_VALUE = "E_HR_EMPLOYEE_CODE_HAS_NO_VALUE";
        private const string E_HR_FROM_DATE_TO_DATE = "E_HR_FROM_DATE_TO_DATE";
        private const string E_HR_COLLISION = "E_HR_COLLISION";
        private const string A_Hr_Employee_Name = "A_Hr_Employee_Name";
        private const string A_Hr_Employee_Job_History_Id = "A_Hr_Employee_Job_History_Id";
        private const string A_Hr_Position_Id = "A_Hr_Position_Id";
        private const string A_Organization_Id = "A_Organization_Id";
        private const string A_Priority_Position_Main = "A_Priority_Position_Main";
        private const string A_Parent_Id = "A_Parent_Id";
        private const string A_Pr_Organization_Id = "A_Pr_Organization_Id";
        private const string A_Pr_Organization_Name = "A_Pr_Organization_Name";
        private const string A_Hr_Position_Name = "A_Hr_Position_Name";
        private const string T_Pr_Organization = "T_Pr_Organization";
        private const string T_Hr_Position = "T_Hr_Position";
        private const string T_Hr_List_Detail = "T_Hr_List_Detail";
    }
}

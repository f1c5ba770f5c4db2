// Names that Hr_Employee_Education.cs reads as Hr_Employee_Education_Table.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_Education_Table
    {
        public const string g_ClientHostName = "g_ClientHostName";
        public const string g_HR_EMPLOYEE_ID = "g_HR_EMPLOYEE_ID";
        public const string g_LAW_CODE = "g_LAW_CODE";
        public const string g_TableName = "g_TableName";
        public const string g_Update_Machine = "g_Update_Machine";
        public const string g_Update_Time = "g_Update_Time";
        public const string g_Update_User = "g_Update_User";
        public const string g_dimission = "g_dimission";
        public const string g_due_time = "g_due_time";
        public const string g_education_code = "g_education_code";
        public const string g_education_specialization_code = "g_education_specialization_code";
        public const string g_education_type_code = "g_education_type_code";
        public const string g_external_seminar = "g_external_seminar";
        public const string g_internal_seminar = "g_internal_seminar";
        public const string g_internal_seminar_results = "g_internal_seminar_results";
        public const string g_order_id = "g_order_id";
        public const string g_parameterHr_Employee_IDVal = "g_parameterHr_Employee_IDVal";
        public const string g_remark = "g_remark";
        public const string g_school_code = "g_school_code";
        public const string g_start_month = "g_start_month";
        public const string g_start_year = "g_start_year";
        public const string g_stay_schoolroom = "g_stay_schoolroom";
    }
}

// Names that Hr_Employee_Contract_Appendix.cs, Hr_Employee_Leave_About_Web.SendEmailToAll.cs, Hr_Employee_Manager.cs ... read as SystemTables.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemTables
    {
        public const string DATABASE_TABLE_COMMON_CODE = "DATABASE_TABLE_COMMON_CODE";
        public const string DATABASE_TABLE_CORE_ORGANIZATION = "DATABASE_TABLE_CORE_ORGANIZATION";
        public const string DATABASE_TABLE_CORE_ORGANIZATION_GROUP = "DATABASE_TABLE_CORE_ORGANIZATION_GROUP";
        public const string DATABASE_TABLE_HR_EMPLOYEE = "DATABASE_TABLE_HR_EMPLOYEE";
        public const string DATABASE_TABLE_HR_EMPLOYEE_CONTRACT = "DATABASE_TABLE_HR_EMPLOYEE_CONTRACT";
        public const string DATABASE_TABLE_HR_EMPLOYEE_CONTRACT_APPENDIX = "DATABASE_TABLE_HR_EMPLOYEE_CONTRACT_APPENDIX";
        public const string DATABASE_TABLE_HR_POSITION = "DATABASE_TABLE_HR_POSITION";
        public const string DataField_CANDIDATES_ID = "DataField_CANDIDATES_ID";
        public const string DataField_COMPANY_ID = "DataField_COMPANY_ID";
        public const string DataField_CONTRACT_TYPE = "DataField_CONTRACT_TYPE";
        public const string DataField_COUNTRY_ID = "DataField_COUNTRY_ID";
        public const string DataField_DISTRICT_ID = "DataField_DISTRICT_ID";
        public const string DataField_END_DATE = "DataField_END_DATE";
        public const string DataField_Employee_ID = "DataField_Employee_ID";
        public const string DataField_LEVEL_ID = "DataField_LEVEL_ID";
        public const string DataField_NATION = "DataField_NATION";
        public const string DataField_PROVINCE_ID = "DataField_PROVINCE_ID";
        public const string DataField_PR_ORGANIZATION_ID = "DataField_PR_ORGANIZATION_ID";
        public const string DataField_RELIGION = "DataField_RELIGION";
        public const string DataField_WORKPLACE_ID = "DataField_WORKPLACE_ID";
        public const string DataField_WORKPOSITION_ID = "DataField_WORKPOSITION_ID";
        public const string DataField_hr_candidates_position_id = "DataField_hr_candidates_position_id";
        public static System.Data.DataTable DataTable_ORGANIZATION;
        public const string DataTable_Partner_Type_Detail = "DataTable_Partner_Type_Detail";
        public const string DataTable_hr_candidates = "DataTable_hr_candidates";
        public const string DataTable_hr_contract_type = "DataTable_hr_contract_type";
        public const string DataTable_hr_employee = "DataTable_hr_employee";
        public const string DataTable_hr_employee_calendar_work = "DataTable_hr_employee_calendar_work";
        public const string DataTable_hr_employee_contract = "DataTable_hr_employee_contract";
        public const string DataTable_hr_employee_contract_status = "DataTable_hr_employee_contract_status";
        public const string DataTable_hr_employee_history = "DataTable_hr_employee_history";
        public const string DataTable_hr_employee_position = "DataTable_hr_employee_position";
        public const string DataTable_hr_employee_position_concurrently = "DataTable_hr_employee_position_concurrently";
        public const string DataTable_hr_employee_status = "DataTable_hr_employee_status";
        public const string DataTable_hr_sc_communes = "DataTable_hr_sc_communes";
        public const string DataTable_hr_sc_countrys = "DataTable_hr_sc_countrys";
        public const string DataTable_hr_sc_districts = "DataTable_hr_sc_districts";
        public const string DataTable_hr_sc_nationality = "DataTable_hr_sc_nationality";
        public const string DataTable_hr_sc_provinces = "DataTable_hr_sc_provinces";
        public const string DataTable_hr_sc_religions = "DataTable_hr_sc_religions";
        public const string DataTable_hr_title_levels = "DataTable_hr_title_levels";
        public const string DataTable_hr_workplace = "DataTable_hr_workplace";
        public const string DataTable_hr_workposition_department = "DataTable_hr_workposition_department";
        public const string DataTable_pr_organization = "DataTable_pr_organization";
        public const string DataTable_sc_company_information = "";

        internal static class StoredProcedureName
        {
            public const string SP_GetEmployeeCandidatesInformation = "";
            public const string SP_GetHrCandidatesInformation = "";
        }
    }
}

// Names that Hr_Employee_Priority.SetManager.cs reads as E.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class E
    {
        public const string Hr_Employee = "Hr_Employee";
        public const string employee_dep_code_manage = "employee_dep_code_manage";
        public const string full_name = "full_name";
        public const string id = "id";
        public const string job_tran_id = "job_tran_id";
        public const string manager_id = "manager_id";
        public const string status_id = "status_id";
        public const string Department = "Department";
        public const string dep_code = "dep_code";
        public const string dep_code_manage = "dep_code_manage";
        public const string email = "email";
        public const string employee_id = "employee_id";
        public const string employee_mail = "employee_mail";
        public const string employee_sap_id = "employee_sap_id";
        public const string initial_config = "initial_config";
        public const string job_department_id = "job_department_id";
        public const string job_id = "job_id";
        public const string uInfo_name = "uInfo_name";
    }
}

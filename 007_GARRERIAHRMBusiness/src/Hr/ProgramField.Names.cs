// Names that Hr_Notification.cs reads as ProgramField.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class ProgramField
    {
        public const string Approve_Status = "Approve_Status";
        public const string Assign_To_Date = "Assign_To_Date";
        public const string Assign_To_Id = "Assign_To_Id";
        public const string CONTENT = "CONTENT";
        public const string CREATED_DATE = "CREATED_DATE";
        public const string CREATED_USERID = "CREATED_USERID";
        public const string DisCount_Status = "DisCount_Status";
        public const string EMAIL = "EMAIL";
        public const string EMPLOYEE_ID = "EMPLOYEE_ID";
        public const string Expired_Date = "Expired_Date";
        public const string FULL_NAME = "FULL_NAME";
        public const string IS_PRIORITY = "IS_PRIORITY";
        public const string LIST_CC_EMPLOYEE_ID = "LIST_CC_EMPLOYEE_ID";
        public const string LIST_CC_POSITION_ID = "LIST_CC_POSITION_ID";
        public const string LIST_CC_PR_ORG_ID = "LIST_CC_PR_ORG_ID";
        public const string MODIFIED_DATE = "MODIFIED_DATE";
        public const string MODIFIED_USERID = "MODIFIED_USERID";
        public const string Manager_Id = "Manager_Id";
        public const string NAME = "NAME";
        public const string NOTE = "NOTE";
        public const string PR_KEY = "PR_KEY";
        public const string Posittion_Id = "Posittion_Id";
        public const string Pr_Org_Id = "Pr_Org_Id";
        public const string SUBJECT = "SUBJECT";
        public const string Status = "Status";
        public const string Step_Employee_Id = "Step_Employee_Id";
        public const string assign_to_date = "assign_to_date";
        public const string assign_to_id = "assign_to_id";
        public const string ccemployee = "ccemployee";
        public const string ccposition = "ccposition";
        public const string ccpr_org = "ccpr_org";
        public const string created_date = "created_date";
        public const string created_userid = "created_userid";
        public const string employee_id = "employee_id";
        public const string is_read = "is_read";
        public const string job_tran_id = "job_tran_id";
        public const string manager_id = "manager_id";
        public const string note2 = "note2";
        public const string ourderno = "ourderno";
        public const string posittion_id = "posittion_id";
        public const string pr_org_id = "pr_org_id";
        public const string tran_config_employee_id = "tran_config_employee_id";
        public const string tran_config_employee_step_id = "tran_config_employee_step_id";
        public const string zalo_id = "zalo_id";
    }
}

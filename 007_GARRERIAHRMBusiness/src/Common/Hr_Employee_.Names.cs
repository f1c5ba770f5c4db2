// Names that BI_Data.LoadDataBiHrmSummary.cs reads as Hr_Employee_.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Hr_Employee_
    {
        public const string __TableName = "__TableName";
        public const string c_emp_id = "c_emp_id";
        public const string c_employee_status = "c_employee_status";
        public const string c_fullname = "c_fullname";
        public const string c_level_id = "c_level_id";
        public const string c_org_id = "c_org_id";
        public const string c_organization_id = "c_organization_id";
        public const string c_sex = "c_sex";
        public const string c_work_off_day = "c_work_off_day";
        public const string c_work_place_id = "c_work_place_id";
        public const string c_workday = "c_workday";
        public const string c_workgroup_id = "c_workgroup_id";
    }
}

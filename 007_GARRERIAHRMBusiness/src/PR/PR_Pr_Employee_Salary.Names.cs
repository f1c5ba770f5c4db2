// Names that Pr_Employee_Salary_NS.DefaultsPitAndImport.cs read as PR_Pr_Employee_Salary.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PR_Pr_Employee_Salary
    {
        public const string WORK_DAYS_id_Ncc = "WORK_DAYS_id_Ncc";
        public const string _from = "_from";
        public const string _ngayhieuluc = "_ngayhieuluc";
        public const string _to = "_to";
        public const string _value = "_value";
        public const string _work_days_id = "_work_days_id";
    }
}

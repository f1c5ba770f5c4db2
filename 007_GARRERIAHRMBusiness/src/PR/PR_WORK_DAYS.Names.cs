// Names that Pr_Employee_Salary_NS.DefaultsPitAndImport.cs read as PR_WORK_DAYS.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class PR_WORK_DAYS
    {
        public const string _id = "_id";
        public const string _value = "_value";
    }
}

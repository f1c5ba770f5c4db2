// Names that Pr_Employee_Salary_Eva.UpdateAndAddNew.cs read as SqlStringEnums.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class SqlStringEnums
    {
        public const string Delete_BasedOnTrialSalaries = "";
        public const string Update_BasedOnCodes = "";
    }
}

// Names that Pr_Employee_Salary_New.LoadOtherDm.cs read as InformationOfTables.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class InformationOfTables
    {
        public static class Pr_Employee_Salary_New
        {
            public const string __TableName = "__TableName";
        }
        public static class Pr_TRS_TICKET
        {
            public const string ID = "ID";
        }
    }
}

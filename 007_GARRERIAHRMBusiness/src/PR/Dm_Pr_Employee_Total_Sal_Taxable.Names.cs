// Names that Pr_Employee_Salary_New.LoadOtherDm.cs read as Dm_Pr_Employee_Total_Sal_Taxable.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Dm_Pr_Employee_Total_Sal_Taxable
    {
        public const string _F_ObjectID = "_F_ObjectID";
        public const string __TableName = "__TableName";
        public const string __View = "__View";
    }
}

// Names that Pr_Item_Output_New_V1.cs, Pr_Sa_Qty_Plan.cs, Pr_Employee_Salary_Sp.LoadAndUpdate.cs ... read as Pr_Sa_Lock_Type.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Pr_Sa_Lock_Type
    {
        public const string PR_SA_ITEM = "PR_SA_ITEM";
        public const string PR_SA_QTY_PLAN = "PR_SA_QTY_PLAN";
    }
}

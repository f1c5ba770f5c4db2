// Names that Pr_Sa_Payroll.cs read as Table_TMP.X.
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    internal static partial class Table_TMP
    {
        public const string Emp_Assign = "Emp_Assign";
    }
}

// State of Pr_Employee_Salary_Eva_NS that its expression pass (Pr_Employee_Salary_Eva_NS.ColumnIndexRounding.cs) uses and
// none of its pieces declares: the expressions still to resolve, by column, and the formulas met
// while one is resolved.
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_NS
    {
        private System.Collections.SortedList hashSortedList;
        private System.Collections.Hashtable htForFormula;
    }
}

// Names that Pr_Employee_Salary_12_Month.cs, Pr_Employee_Salary_Import.cs, Pr_Employee_Salary_Eva_N.UpdateAllColumn.cs read as Constants.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Constants
    {
        public const string Prefix_Hidden_element_var = "Prefix_Hidden_element_var";
        public const string Prefix_col_element_expr_var = "Prefix_col_element_expr_var";
        public const string Prefix_col_element_var = "Prefix_col_element_var";
        public const string SELECT_EMPTY = "";
        public const string SEPARATOR_PARAMS = "SEPARATOR_PARAMS";
        public const string S_String = "S_String";
    }
}

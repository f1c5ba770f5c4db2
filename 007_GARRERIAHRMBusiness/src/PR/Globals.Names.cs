// Names that Pr_Employee_Salary_Base_NS_Edit.cs read as Globals.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Globals
    {
        public static readonly char[] Array_Global_Separators = { ',' };
        public const string GARRERIA_DS_SEPARATOR = ",";
    }
}

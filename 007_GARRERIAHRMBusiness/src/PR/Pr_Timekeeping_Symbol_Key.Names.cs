// Names that Pr_Employee_Salary_Eva.LoadDataAndConfig.cs read as Pr_Timekeeping_Symbol_Key.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Timekeeping_Symbol_Key
    {
        public const string S_Pr_Timekeeping_Symbol = "S_Pr_Timekeeping_Symbol";
    }
}

// Column and parameter names that Hr_Employee_Contract_Exp_View.cs reads as A.X.
namespace GARRERIA.HRMBusiness
{
    internal static partial class A
    {
        public const string Date_From = "Date_From";
        public const string Date_To = "Date_To";
    }
}

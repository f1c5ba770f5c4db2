// Names that Pr_Employee_Salary_New.3.cs read as GARRERIANumber.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIANumber
    {
        public const string NumOne_Int16 = "NumOne_Int16";
        public const string NumZero = "NumZero";
        public const string NumZero_Int16 = "NumZero_Int16";
    }
}

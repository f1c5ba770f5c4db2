// Names that Pr_Employee_Salary_New.GetValue_Insurance.cs read as GARRERIANumber.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class GARRERIANumber
    {
        public const short NumOne_Int16 = 0;
        public const decimal NumZero = 0m;
        public const short NumZero_Int16 = 0;
    }
}

// Names that Pr_Employee_Salary.Calc_TimeSheet.cs read as Pr_Type.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_Type
    {
        public const string TypeID = "TypeID";
    }
}

// Names that Pr_Employee_Salary_Year.Get_BeginOut_FromTo_ByEmpID.cs read as Dm_Shift.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Dm_Shift
    {
        public const string Fld_Shift_ID = "Fld_Shift_ID";
    }
}

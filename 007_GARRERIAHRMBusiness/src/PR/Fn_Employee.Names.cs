// Names that Pr_Employee_Salary_Year.Get_BeginOut_FromTo_ByEmpID.cs read as Fn_Employee.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Fn_Employee
    {
        public const string Fld_Employee_ID = "Fld_Employee_ID";
    }
}

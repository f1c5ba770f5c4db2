// Names that Pr_Employee_Salary_Year.Get_BeginOut_FromTo_ByEmpID.cs read as Pr_In_Out_Employee.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class Pr_In_Out_Employee
    {
        public const string Name_In_Out = "Name_In_Out";
    }
}

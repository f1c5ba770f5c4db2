// The check JALMETEC_Employee_Join_Doc.cs calls as JALMETEC_Static.checkAcconceptEmp.
namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
    public static partial class JALMETEC_Static
    {
        /// <summary>The row's employee is the logged-in employee (the acceptor of the row).</summary>
        public static bool checkAcconceptEmp(string empId, string userEmployeeId)
        {
            return string.Equals(empId, userEmployeeId);
        }
    }
}

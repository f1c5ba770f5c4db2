// Members the other pieces of Hr_Employee_Manager_Temp use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Manager_Temp
    {
        private const string SOLVABEX_EMPLOYEE_CODE_DEFAULT = "SOLVABEX_EMPLOYEE_CODE_DEFAULT";
    }
}

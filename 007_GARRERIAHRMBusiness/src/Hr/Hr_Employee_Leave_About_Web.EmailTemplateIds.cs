// Members the other pieces of Hr_Employee_Leave_About_Web use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_Web
    {
        private const string EDIT_EMPLOYEE_LEAVE = "EDIT_EMPLOYEE_LEAVE";
        private const string NEW_EMPLOYEE_LEAVE = "NEW_EMPLOYEE_LEAVE";
        private const string NEW_EMPLOYEE_APPROVE = "NEW_EMPLOYEE_APPROVE";
    }
}

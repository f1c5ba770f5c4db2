// Members the other pieces of Hr_Employee_Leave_About use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About
    {
        private bool UseUnicode;
    }
}

// Members the other pieces of Hr_Employee_Leave_About_Web use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_Web
    {
        private string c17bf8dceebb46002f8bc93ad70dc5fb0;
    }
}

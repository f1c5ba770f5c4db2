// Members the pieces of Hr_Employee_Leave_About_V1 use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_V1
    {
        private string c9708bde1d27dcaf59acc361e00c30f83 = string.Empty;
    }
}

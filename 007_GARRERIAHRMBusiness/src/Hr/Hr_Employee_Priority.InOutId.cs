// Members the pieces of Hr_Employee_Priority use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Priority
    {
        private string c9708bde1d27dcaf59acc361e00c30f83 = string.Empty;
    }
}

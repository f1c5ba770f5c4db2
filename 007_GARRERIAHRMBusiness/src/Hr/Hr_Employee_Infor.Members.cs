// Members the pieces of Hr_Employee_Infor use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Infor
    {
        private string mEmployee_Status = string.Empty;
    }
}

// Members the other pieces of Hr_Employee_Position use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Position
    {
        private string FormId;
    }
}

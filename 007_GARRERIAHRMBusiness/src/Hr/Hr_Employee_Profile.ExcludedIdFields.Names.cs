// Members the other pieces of Hr_Employee_Profile use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Profile
    {
        private string ID_FIELD;
        private string IDENTITY_FIELD;
    }
}

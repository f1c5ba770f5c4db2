// Members the other pieces of Hr_Profile_Exit use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Profile_Exit
    {
        private const string REF_KEY = "REF_KEY";
    }
}

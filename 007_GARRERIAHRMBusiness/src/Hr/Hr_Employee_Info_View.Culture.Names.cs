// Members the other pieces of Hr_Employee_Info_View use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Info_View
    {
        private const string CULTURE = "CULTURE";
    }
}

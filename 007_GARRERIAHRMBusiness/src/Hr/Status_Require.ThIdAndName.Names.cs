// Members the other pieces of Status_Require use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Status_Require
    {
        private const string th_Id = "th_Id";
        private const string th_Name = "th_Name";
    }
}

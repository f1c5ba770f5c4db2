// Members the other pieces of Hr_Employee_Modify_Id use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Modify_Id
    {
        private const string DASH_POST_DATETIME = "DASH_POST_DATETIME";
    }
}

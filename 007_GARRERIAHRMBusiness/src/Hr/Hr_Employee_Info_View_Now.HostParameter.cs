// Members the pieces of Hr_Employee_Info_View_Now use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Info_View_Now
    {
        private string cc4d229ac86116326557bc0e481148ca8 = string.Empty;
    }
}

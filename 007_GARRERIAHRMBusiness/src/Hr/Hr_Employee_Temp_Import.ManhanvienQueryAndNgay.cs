// Members the other pieces of Hr_Employee_Temp_Import use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Temp_Import
    {
        private string manhanvienQuery;
        private System.DateTime ngay;
    }
}

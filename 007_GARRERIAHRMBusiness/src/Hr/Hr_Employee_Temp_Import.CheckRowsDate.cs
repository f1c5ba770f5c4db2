// Members the other pieces of Hr_Employee_Temp_Import use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Temp_Import
    {
        private System.DateTime ce2075305a4c29e4be64b70fe9e26a39e;
    }
}

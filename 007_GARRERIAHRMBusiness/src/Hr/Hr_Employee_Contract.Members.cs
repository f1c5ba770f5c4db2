// Members the pieces of Hr_Employee_Contract use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Contract
    {
        private System.DateTime _dtContract;
        private string cd052bed0243f111206535f00394a6961 = string.Empty;
        private string c13b30f81dc8b3575a32c317b530ea018 = string.Empty;
        private bool mBusiness_first;
        private string mWorkingYear = string.Empty;
    }
}

// Names that Hr_Employee_Temp_Import.Import_CV_New_Scan.cs reads as GARRERIACustomerType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIACustomerType
    {
        public const int TALVITEC = 0;
    }
}

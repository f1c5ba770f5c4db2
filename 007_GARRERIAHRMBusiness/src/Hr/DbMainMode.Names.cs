// Names that Hr_Employee_Temp_Import.Import_CV_Temp.cs reads as DbMainMode.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DbMainMode
    {
        public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode Offline = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline;
    }
}

// Names that Hr_Employee_Infor.UpdateData.cs reads as DbWorkingMode.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class DbWorkingMode
    {
        public const string ERP = "ERP";
        public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode Offline = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline;
    }
}

// Names that Json_Data.UpdateToTargetTable.cs reads as DbWorkingMode.X: ERP is the mode whose transaction runs on a
// local connection (Json_Data.UpdateToTargetTable.cs:38), the stand-in database's local mode.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class DbWorkingMode
    {
        public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode ERP = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline;
        public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode Offline = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline;
    }
}

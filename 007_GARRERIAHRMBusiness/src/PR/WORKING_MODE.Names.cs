// Names that Pr_Pit_Data.AddNewUpdateData.cs read as WORKING_MODE.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class WORKING_MODE
    {
        public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode ON_DB = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Database;
    }
}

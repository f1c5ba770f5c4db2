// Names that Hr_Time_Work_Import.cs read as DataTables.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DataTables
    {
        public const string EMPLOYEE_SEGMENT = "EMPLOYEE_SEGMENT";
        public const string HR_DIC_COLUMN_IMPORT = "HR_DIC_COLUMN_IMPORT";
        public const string HR_SETUP_PRORG_MANAGER = "HR_SETUP_PRORG_MANAGER";
        public const string WORKSHIFT = "WORKSHIFT";
    }
}

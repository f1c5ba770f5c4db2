// Table and column names that Import_Dm_From_Excel.ImportFromExcelBase.cs reads as LibDms.X.Y.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class LibDms
    {
        internal static class S_HR_EMP_POSITION
        {
            public const string GRADE = "GRADE";
            public const string ID_POSITION = "ID_POSITION";
            public const string MA_VI_TRI = "MA_VI_TRI";
        }

        internal static class HR_TABLE_TEMP_HISTORY
        {
            public const string MA_TABLE = "MA_TABLE";

            internal static class CBO_TABLES
            {
                public const string ID_POSITION = "ID_POSITION";
            }
        }

        internal static class USER
        {
            public const string MESSAGE = "MESSAGE";
        }
    }
}

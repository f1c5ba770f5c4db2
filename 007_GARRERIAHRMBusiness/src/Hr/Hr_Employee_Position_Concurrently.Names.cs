// Names that callers read as Hr_Employee_Position_Concurrently.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Position_Concurrently
    {
        public const int LENGTH_B = 0;
        public static System.Data.Common.DbCommand cmd_main;
        public const string cstrFirstRecord = "";
        public const string cstrLastRecord = "";
        public const string cstrSqlItemOrder = "";
        public const string sqlLoadEmpty = "";
        public const string strSqlLoadRelated = "";
    }
}

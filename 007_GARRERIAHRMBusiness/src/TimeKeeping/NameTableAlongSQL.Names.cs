// Names that Hr_Request_Err_Timekeeping.cs read as NameTableAlongSQL.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class NameTableAlongSQL
    {
        public const string Employee_No_Error = "Employee_No_Error";
        public const string Employee_TableName = "Employee_TableName";
        public const string Hr_Request_Err_Timekeeping_Check_TableName = "Hr_Request_Err_Timekeeping_Check_TableName";
    }
}

// Names that Hr_Time_Work_Tmp.LoadEmployeeImportData.cs, Dm_Time_CheckInOut.cs, Hr_Time_Work_V4_Tmp.Sent_Email.cs ... read as Constants.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Constants
    {
        public const string AttendanceData = "AttendanceData";
        public const string AttendanceDataValue = "AttendanceDataValue";
        public const string CLOSE_BRACKET = "CLOSE_BRACKET";
        public const char COMMA = ',';
        public const string Clear = "Clear";
        public const string ClearProperties = "ClearProperties";
        public const string ClearValue = "ClearValue";
        public const string DASH = "DASH";
        public const string DIV_BEGIN = "DIV_BEGIN";
        public const string DIV_END = "DIV_END";
        public const string DOUBLE_VERTICAL_BAR = "DOUBLE_VERTICAL_BAR";
        public const string EndLine = "EndLine";
        public const string EndSQLInsertValue = "";
        public const string Exc2 = "Exc2";
        public const string Exc3 = "Exc3";
        public const string FORMAT_PARAM = "FORMAT_PARAM";
        public const string Format = "Format";
        public const string FormatValue = "FormatValue";
        public const string ISUPDATE = "";
        public const string LogTimeEmpty = "LogTimeEmpty";
        public const string LogTimeFormat = "LogTimeFormat";
        public const string MESSAGE = "MESSAGE";
        public const string Message = "Message";
        public const string NEW_LINE = "NEW_LINE";
        public const string NewUser = "NewUser";
        public const string NewUserValue = "NewUserValue";
        public const string ORGANIZATION_SEPERATOR = "ORGANIZATION_SEPERATOR";
        public const string QUOTE = "QUOTE";
        public const string SIGN_ENTER_CODE = "SIGN_ENTER_CODE";
        public const string SIGN_SPACE = "SIGN_SPACE";
        public const string SIGN_STX = "SIGN_STX";
        public const string SIGN_TWODOT = "SIGN_TWODOT";
        public const string SQLInsertDetailValue = "";
        public const string SQLInsertValues = "";
        public const string SQL_AND = "";
        public const string SplitStr = "SplitStr";
        public const string Status_Success = "Status_Success";
        public const string TABLE_UPDATE = "";
        public const string TTLog = "TTLog";
        public const string TTLogValue = "TTLogValue";
        public const string USERID = "USERID";
        public const string ZERO = "ZERO";
        public const string _organization_root = "_organization_root";
        public const string excnew = "excnew";
        public const Microsoft.VisualBasic.CompareMethod vbTextCompare = Microsoft.VisualBasic.CompareMethod.Text;
    }
}

// Names that Dm_Json_End_Point_Config.cs, Dm_Json_End_Point_Data.cs read as Constant.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Constant
    {
        public const string All = "All";
        public const string DATE_TO = "DATE_TO";
        public const string FrKey = "FrKey";
        public const string INPUT_PARMS = "INPUT_PARMS";
        public const string Id = "Id";
        public const string MAIL_TAIL = "MAIL_TAIL";
        public const string Role = "Role";
        public const int RowClient = 0;
        public const int RowServer = 0;
        public const string SAP_WOR_TABLE = "SAP_WOR_TABLE";
        public const string SEND_MAIL_AUTOMAIL = "SEND_MAIL_AUTOMAIL";
        public const string StatusArray = "StatusArray";
        public const string WHERE = "";
    }
}

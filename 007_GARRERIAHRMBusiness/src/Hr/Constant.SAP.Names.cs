// Names that Dm_SAP_WOR.GARRERIA.cs reads as Constant.X.
namespace GARRERIA.HRMBusiness.Common.SAP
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
        public const string RowClient = "RowClient";
        public const string RowServer = "RowServer";
        public const string SAP_WOR_TABLE = "SAP_WOR_TABLE";
        public const string SEND_MAIL_AUTOMAIL = "SEND_MAIL_AUTOMAIL";
        public const string StatusArray = "StatusArray";
        public const string WHERE = "";
    }
}

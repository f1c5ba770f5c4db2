// Names that Dm_Develop_Politics.cs, Hr_Contract_Evaluation.cs, Hr_Employee_Contract_Appendix_V2.cs ... read as Constant.X.
namespace GARRERIA.HRMBusiness.HR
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

// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TablePr_Send_Mail.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TablePr_Send_Mail
    {
        public const string ACCOUNT_COL = "ACCOUNT_COL";
        public const string SEND_MAIL_ID_COL = "SEND_MAIL_ID_COL";
    }
}

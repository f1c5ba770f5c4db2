// Names that Hr_Plan_OverTime_New.AddNewAndSetManager.cs read as TablePr_Whats_App.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TablePr_Whats_App
    {
        public const string WHATSAPP_APPLICATION_ID_COL = "WHATSAPP_APPLICATION_ID_COL";
        public const string WHATSAPP_APP_ACCOUNT_ID_COL = "WHATSAPP_APP_ACCOUNT_ID_COL";
    }
}

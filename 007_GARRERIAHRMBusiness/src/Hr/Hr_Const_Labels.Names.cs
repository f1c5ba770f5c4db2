// Names that Hr_Notifications_Config.Send_Notification.cs reads as Hr_Const_Labels.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Const_Labels
    {
        public const string Const_Hr_Notifications_Config_SQL_2_Part1 = "";
        public const string Const_Hr_Notifications_Config_SQL_2_Part2 = "";
        public const string Const_Hr_Notifications_Config_SQL_2_Part3 = "";
        public const string Const_Hr_Notifications_Config_SQL_2_Part4 = "";
        public const string Const_Hr_Notifications_Config_SQL_2_Part5 = "";
    }
}

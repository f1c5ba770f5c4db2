// Names that Hr_Notifications_Config.Send_Notification.cs reads as SystemType.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemType
    {
        public const bool Boolean_False = false;
        public const bool Boolean_True = true;
        public const string Char_SemiColon = ";";
        public const string Char_Space = " ";
        public const string Char_Space_End = "";
        public const string Char_Space_Start = "";
        public const int Global_Const_10 = 10;
        public const int Global_Const_20 = 20;
        public const int Global_Const_30 = 30;
        public const int Global_Const_Eight = 8;
        public const int Global_Const_Four = 4;
        public const int Global_Const_Status_One = 1;
        public const int Global_Const_Three = 3;
        public const int Global_Const_Zero = 0;
        public const int Global_User_Administrator = 0;
        public const int Int_Financial_Default_Date_Start = 0;
        public const int Int_Financial_Default_Day_StartDate = 0;
        public const short Int_Financial_Default_Hr_SLNT_Int = 0;
        public const int UserGroup_ID_HRM_Administrator = 0;
        public const int UserGroup_ID_HRM_Manager_Dept = 0;
    }
}

// Names that the callers read as Hr_Time_Work_V4.X and none of its pieces declares.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4
    {
        public const string Key_Time_Door_Close = "Key_Time_Door_Close";
        public const string Key_Time_Door_Open = "Key_Time_Door_Open";
        public const string Key_Update_Log_BC_In_Canteen = "";
        public const string Key_Update_Log_BC_Out_Canteen = "";
        public const string TN_Data = "TN_Data";
        public const string TN_Hr_Hour_OT = "TN_Hr_Hour_OT";
        public const string TN_Hr_Hour_Time_Work_Type = "TN_Hr_Hour_Time_Work_Type";
        public const string TN_Hr_Hour_Work = "TN_Hr_Hour_Work";
        public const string TN_Hr_Time_Merge = "TN_Hr_Time_Merge";
        public const string TN_Hr_Time_Off = "TN_Hr_Time_Off";
        public const string TN_Hr_Time_Register = "TN_Hr_Time_Register";
        public const string TN_Hr_Time_Work = "TN_Hr_Time_Work";
        public const string TN_Hr_Time_Work_Detail = "TN_Hr_Time_Work_Detail";
        public const string TN_Hr_Time_Work_Summary_By_Month = "TN_Hr_Time_Work_Summary_By_Month";
        public const string TN_Hr_Time_Work_Summary_By_Year = "TN_Hr_Time_Work_Summary_By_Year";
        public const string TN_Hr_Working_Infor = "TN_Hr_Working_Infor";
        public const string TN_Hr_Working_Infor_Detail = "TN_Hr_Working_Infor_Detail";
        public const string TN_Hr_Working_Infor_Merge = "TN_Hr_Working_Infor_Merge";
    }
}

// Names that Hr_Time_Work_V4_Tmp.GetUsp_CalculateHrTimeWorkV4.cs read as Hr_Time_Work_V4_Cls.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Work_V4_Cls
    {
        public const string FN_Working_Infor_Index = "FN_Working_Infor_Index";
        public const string TableName_Data = "TableName_Data";
        public const string TableName_Hr_Hour_OT = "TableName_Hr_Hour_OT";
        public const string TableName_Hr_Hour_Time_Work_Type = "TableName_Hr_Hour_Time_Work_Type";
        public const string TableName_Hr_Hour_Work = "TableName_Hr_Hour_Work";
        public const string TableName_Hr_Time_Merge = "TableName_Hr_Time_Merge";
        public const string TableName_Hr_Time_Off = "TableName_Hr_Time_Off";
        public const string TableName_Hr_Time_Register = "TableName_Hr_Time_Register";
        public const string TableName_Hr_Time_Work = "TableName_Hr_Time_Work";
        public const string TableName_Hr_Time_Work_Detail = "TableName_Hr_Time_Work_Detail";
        public const string TableName_Hr_Time_Work_Summary_By_Month = "TableName_Hr_Time_Work_Summary_By_Month";
        public const string TableName_Hr_Time_Work_Summary_By_Year = "TableName_Hr_Time_Work_Summary_By_Year";
        public const string TableName_Hr_Working_Infor = "TableName_Hr_Working_Infor";
        public const string TableName_Hr_Working_Infor_Detail = "TableName_Hr_Working_Infor_Detail";
        public const string TableName_Hr_Working_Infor_Merge = "TableName_Hr_Working_Infor_Merge";
        public const string p_Is_Forget = "p_Is_Forget";
        public const string p_Is_Unknow = "p_Is_Unknow";
        public const string p_ListEmployeeID = "p_ListEmployeeID";
        public const string p_Local_network = "p_Local_network";
        public const string p_Message = "p_Message";
        public const string p_StartDate = "p_StartDate";
        public const string p_Time_Work_Type_Id = "p_Time_Work_Type_Id";
    }
}

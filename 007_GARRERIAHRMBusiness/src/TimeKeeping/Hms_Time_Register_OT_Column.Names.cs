// Names that Hr_Time_Work_V4.ServiceCalculateTimeWork.cs read as Hms_Time_Register_OT_Column.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hms_Time_Register_OT_Column
    {
        public const string Dates_Work = "Dates_Work";
        public const string Employee_Key = "Employee_Key";
        public const string PlanEnd = "PlanEnd";
        public const string PlanStart = "PlanStart";
        public const string PlanTotal = "PlanTotal";
        public const string T1F = "T1F";
        public const string T1FN = "T1FN";
        public const string T1NF = "T1NF";
        public const string T1NFN = "T1NFN";
        public const string T2F = "T2F";
        public const string T2FN = "T2FN";
        public const string T2NF = "T2NF";
        public const string T2NFN = "T2NFN";
        public const string T3F = "T3F";
        public const string T3FN = "T3FN";
        public const string T3NF = "T3NF";
        public const string T3NFN = "T3NFN";
        public const string TTotalN = "TTotalN";
        public const string Title_OT = "Title_OT";
        public const string Title_OTN = "Title_OTN";
        public const string Title_OTN_10 = "Title_OTN_10";
        public const string Title_OTN_2 = "Title_OTN_2";
        public const string Title_OTN_3 = "Title_OTN_3";
        public const string Title_OTN_4 = "Title_OTN_4";
        public const string Title_OTN_5 = "Title_OTN_5";
        public const string Title_OTN_6 = "Title_OTN_6";
        public const string Title_OTN_7 = "Title_OTN_7";
        public const string Title_OTN_8 = "Title_OTN_8";
        public const string Title_OTN_9 = "Title_OTN_9";
        public const string Title_OT_10 = "Title_OT_10";
        public const string Title_OT_2 = "Title_OT_2";
        public const string Title_OT_3 = "Title_OT_3";
        public const string Title_OT_4 = "Title_OT_4";
        public const string Title_OT_5 = "Title_OT_5";
        public const string Title_OT_6 = "Title_OT_6";
        public const string Title_OT_7 = "Title_OT_7";
        public const string Title_OT_8 = "Title_OT_8";
        public const string Title_OT_9 = "Title_OT_9";
    }
}

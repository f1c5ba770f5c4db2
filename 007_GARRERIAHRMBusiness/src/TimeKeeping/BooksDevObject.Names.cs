// Names that Hr_Time_Work_V4.ForUpdateEmloyee.cs read as BooksDevObject.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class BooksDevObject
    {
        public static class Hr_Time_WorkBook
        {
            public const string FullName = "FullName";
            public static class HrEmployee
            {
                public const string FbI_AutoID = "FbI_AutoID";
                public const string FbI_CardNo = "FbI_CardNo";
                public const string Fgr_ID = "Fgr_ID";
                public const string Grp_ID = "Grp_ID";
            }
            public static class Hr_Employee_Leave
            {
                public const string FullName = "FullName";
            }
            public static class Hr_ShiftChangeEmployee
            {
                public const string FullName = "FullName";
            }
            public static class Hr_ShiftOfEmployee
            {
                public const string Grp_ID = "Grp_ID";
            }
            public static class Hr_ShiftWork
            {
                public const string FullName = "FullName";
            }
            public static class Hr_Workday_Type
            {
                public const string WtG_ID = "WtG_ID";
            }
            public static class TSI_TimeTrackingBooks
            {
                public static class HrShiftDefault
                {
                    public const string FullName = "FullName";
                }
                public static class HrShiftOfEmployee
                {
                    public const string FullName = "FullName";
                }
            }
        }
        public static class Hr_Time_WorkEntity
        {
            public const string EDayA = "EDayA";
            public const string EDayAC = "EDayAC";
            public const string EDayM = "EDayM";
            public const string Fml_ReasonCodeA = "Fml_ReasonCodeA";
            public const string Fml_ReasonCodeM = "Fml_ReasonCodeM";
            public const string Fml_ReasonCodeR = "Fml_ReasonCodeR";
            public const string Fml_Rotation = "Fml_Rotation";
            public const string Fml_WKTimeOfShift = "Fml_WKTimeOfShift";
            public const string Fml_WKTimeOfShiftDayS1 = "Fml_WKTimeOfShiftDayS1";
            public const string Fml_WKTimeOfShiftDayS2 = "Fml_WKTimeOfShiftDayS2";
            public const string Fml_WorkDayType = "Fml_WorkDayType";
            public const string SDayA = "SDayA";
            public const string SDayAC = "SDayAC";
            public const string SDayM = "SDayM";
        }
    }
}

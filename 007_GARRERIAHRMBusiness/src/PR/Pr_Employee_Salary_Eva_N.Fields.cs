// Fields of Pr_Employee_Salary_Eva_N that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N
    {
        private string c5d62ca8eda2187be72673369db5185d5;
        private string c70d6f5559b639748edaab1992ccf65d2;
        private bool c7cce5f38e3c7a5dcedaf7de1c7c4083d;
        private string c7cf66d81fa2ed8227f4f28985b6bbcf7;
        private DateTime c8243badc6a5905726e2f04ab7b07a33a;
        private int? ca6b1f65d2e2b95bd045a7a51f20e7074;
        private System.Collections.SortedList ca7d025f98da4c9e7d51ccb0575b990a8;
        private DateTime cb8d368a79b7aad7e47559a9683fcd4d0;
        private const string CONST_COLUMN_HR_COMP_DAY_ON = "CONST_COLUMN_HR_COMP_DAY_ON";
        private const string CONST_COLUMN_HR_HOUR_DAY_OFF = "CONST_COLUMN_HR_HOUR_DAY_OFF";
        private const string CONST_COLUMN_HR_HOUR_LEAVE_DAY = "CONST_COLUMN_HR_HOUR_LEAVE_DAY";
        private const string CONST_COLUMN_HR_IS_DAY_OFF = "CONST_COLUMN_HR_IS_DAY_OFF";
        private const string CONST_COLUMN_HR_LEAVE_REASON_ID = "CONST_COLUMN_HR_LEAVE_REASON_ID";
        private const string CONST_COLUMN_HR_NUM_DAY_ON = "CONST_COLUMN_HR_NUM_DAY_ON";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_1 = "CONST_COLUMN_HR_NUM_DAY_ON_1";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_10 = "CONST_COLUMN_HR_NUM_DAY_ON_10";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_11 = "CONST_COLUMN_HR_NUM_DAY_ON_11";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_12 = "CONST_COLUMN_HR_NUM_DAY_ON_12";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_13 = "CONST_COLUMN_HR_NUM_DAY_ON_13";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_14 = "CONST_COLUMN_HR_NUM_DAY_ON_14";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_2 = "CONST_COLUMN_HR_NUM_DAY_ON_2";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_3 = "CONST_COLUMN_HR_NUM_DAY_ON_3";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_4 = "CONST_COLUMN_HR_NUM_DAY_ON_4";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_5 = "CONST_COLUMN_HR_NUM_DAY_ON_5";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_6 = "CONST_COLUMN_HR_NUM_DAY_ON_6";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_7 = "CONST_COLUMN_HR_NUM_DAY_ON_7";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_8 = "CONST_COLUMN_HR_NUM_DAY_ON_8";
        private const string CONST_COLUMN_HR_NUM_DAY_ON_9 = "CONST_COLUMN_HR_NUM_DAY_ON_9";
        private const string CONST_COLUMN_HR_NUM_DAY_TOTAL = "CONST_COLUMN_HR_NUM_DAY_TOTAL";
        private const string CONST_COLUMN_HR_NUM_HOUR_COMP_DETLA = "CONST_COLUMN_HR_NUM_HOUR_COMP_DETLA";
        private const string CONST_COLUMN_HR_NUM_HOUR_HOLIDAY_TOTAL = "CONST_COLUMN_HR_NUM_HOUR_HOLIDAY_TOTAL";
        private const string CONST_COLUMN_HR_NUM_HOUR_OVER_TIME_TOTAL = "CONST_COLUMN_HR_NUM_HOUR_OVER_TIME_TOTAL";
        private const string CONST_COLUMN_HR_NUM_HOUR_ROOM_ON = "CONST_COLUMN_HR_NUM_HOUR_ROOM_ON";
        private const string CONST_COLUMN_HR_NUM_HOUR_TOTAL = "CONST_COLUMN_HR_NUM_HOUR_TOTAL";
        private const string CONST_COLUMN_HR_OT_SHIFT = "CONST_COLUMN_HR_OT_SHIFT";
        private const string CONST_COLUMN_HR_STA_DAY_2 = "CONST_COLUMN_HR_STA_DAY_2";
        private const string CONST_COLUMN_HR_STA_DAY_3 = "CONST_COLUMN_HR_STA_DAY_3";
        private const string CONST_COLUMN_HR_STA_DAY_4 = "CONST_COLUMN_HR_STA_DAY_4";
        private const string CONST_COLUMN_HR_STA_DAY_5 = "CONST_COLUMN_HR_STA_DAY_5";
        private const string CONST_COLUMN_HR_STA_DAY_6 = "CONST_COLUMN_HR_STA_DAY_6";
        private const string CONST_COLUMN_HR_STA_DAY_7 = "CONST_COLUMN_HR_STA_DAY_7";
        private const string CONST_COLUMN_HR_STA_DAY_DEFAULT_TIME = "CONST_COLUMN_HR_STA_DAY_DEFAULT_TIME";
        private const string CONST_COLUMN_HR_SUM = "CONST_COLUMN_HR_SUM";
        private const string CONST_COLUMN_HR_WDAY_TYPE = "CONST_COLUMN_HR_WDAY_TYPE";
        private const string CONST_COLUMN_LEAVE_REASON_CODE = "CONST_COLUMN_LEAVE_REASON_CODE";
        private const string CONST_COLUMN_MONTH_DAY_NUMBER = "CONST_COLUMN_MONTH_DAY_NUMBER";
        private const string CONST_COLUMN_NUM_HOUR_ROOM_ON = "CONST_COLUMN_NUM_HOUR_ROOM_ON";
        private const string CONST_COLUMN_OT_SHIFT = "CONST_COLUMN_OT_SHIFT";
        private const string CONST_COLUMN_PR_TYPE_ON_ID = "CONST_COLUMN_PR_TYPE_ON_ID";
        private const string CONST_COLUMN_STA_DAY_2 = "CONST_COLUMN_STA_DAY_2";
        private const string CONST_COLUMN_STA_DAY_3 = "CONST_COLUMN_STA_DAY_3";
        private const string CONST_COLUMN_STA_DAY_4 = "CONST_COLUMN_STA_DAY_4";
        private const string CONST_COLUMN_STA_DAY_5 = "CONST_COLUMN_STA_DAY_5";
        private const string CONST_COLUMN_STA_DAY_6 = "CONST_COLUMN_STA_DAY_6";
        private const string CONST_COLUMN_STA_DAY_7 = "CONST_COLUMN_STA_DAY_7";
        private const string CONST_COLUMN_STA_DAY_DEFAULT_TIME = "CONST_COLUMN_STA_DAY_DEFAULT_TIME";
        private const string CONST_TABLE_HR_LEAVE_REASON = "CONST_TABLE_HR_LEAVE_REASON";
        private const string CONST_TABLE_HR_TIMESHEET_LIST = "CONST_TABLE_HR_TIMESHEET_LIST";
        private const string CONST_TABLE_HR_TIMESHEET_LIST_ANOTHER_SHIFT = "CONST_TABLE_HR_TIMESHEET_LIST_ANOTHER_SHIFT";
    }
}

// Fields of Hr_Shift_Plan_V2 that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan_V2
    {
        private string c19e0eb81bf516d5d4d0552238adf8b10;
        private bool c7cce5f38e3c7a5dcedaf7de1c7c4083d;
        private string cdb98deaeadb389acb6ab40e420e67d66;
        private const string FIELD_FROM_DATE = "FIELD_FROM_DATE";
        private const string FIELD_PLAN_TO_DATE = "FIELD_PLAN_TO_DATE";
        private const string FIELD_TO_DATE = "FIELD_TO_DATE";
        private const string FIELD_WORK_STATUS_FROM_DATE = "FIELD_WORK_STATUS_FROM_DATE";
        private const string FIELD_WORK_STATUS_TO_DATE = "FIELD_WORK_STATUS_TO_DATE";
        private const string PARAM_HOLIDAY_YEAR = "PARAM_HOLIDAY_YEAR";
        private const string TABLE_HR_TIME_HUMAN_V2 = "TABLE_HR_TIME_HUMAN_V2";
        private const string TABLE_HR_TIME_REASON_LIST_V2 = "TABLE_HR_TIME_REASON_LIST_V2";
        private DateTime c8243badc6a5905726e2f04ab7b07a33a;
        private DateTime cb8d368a79b7aad7e47559a9683fcd4d0;
        private DateTime DateCalculate;
        private DateTime DateWork;
        private string cb617e0a0893fac188a4205bcbbe64a55;
    }
}

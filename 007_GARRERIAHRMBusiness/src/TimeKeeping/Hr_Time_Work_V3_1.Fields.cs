// Fields of Hr_Time_Work_V3_1 that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3_1
    {
        private static string c19ff2c2e977f777094c05d0b473b8762;
        private static string c26e9c07287465ba458c65d69339f3e18;
        private static string c2bcbd113b373bd5167ef4075e8e35ffb;
        private static int c34e108af1aede09d36a69f663cce251a;
        private static string c56d1cec44e9f763b752919d6f2dca4a1;
        private static string c5901c55f0cc0fef844fa23a2345f5cc7;
        private static bool c7f663c307046cf9177f680148cb4a160;
        private static string c8dc464d7c860e173f3eaf6adff044e8f;
        private static string cb00d5f3c4e3316b2824a60db590e8f32;
        private static string cef3ff3b0792ba84764f139e85a2ec8c4;
        private static int cf8704336d15a45f7de7a603718d2001b;
        private const string ATTEND_WORK_DAY = "ATTEND_WORK_DAY";
        private const string EMPLOYEE_ID = "EMPLOYEE_ID";
        private const string EmployeeID = "EmployeeID";
        private const string HR_REASON_ID = "HR_REASON_ID";
        private const string HR_TIME_WORK_GROUP_ID = "HR_TIME_WORK_GROUP_ID";
        private const string Is_Reasons_Use_Paid_Leave = "Is_Reasons_Use_Paid_Leave";
        private const string SequenceShift = "SequenceShift";
    }
}

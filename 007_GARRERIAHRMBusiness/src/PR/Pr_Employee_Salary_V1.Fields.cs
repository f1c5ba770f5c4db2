// Fields of Pr_Employee_Salary_V1 that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1
    {
        private System.Collections.Hashtable c318e2605cf4450f6575fc6c4c9f4918e;
        private string c5d62ca8eda2187be72673369db5185d5;
        private string c7cf66d81fa2ed8227f4f28985b6bbcf7;
        private System.Collections.SortedList ca7d025f98da4c9e7d51ccb0575b990a8;
        private string ccd81998fac977bfa9093a775821c36d3;
        private const string FIELD_NAME_EMP_LEAVE_REMAIN = "FIELD_NAME_EMP_LEAVE_REMAIN";
        private const string FIELD_NAME_EMP_TIME_HM = "FIELD_NAME_EMP_TIME_HM";
        private const string FIELD_NAME_IS_CAL = "FIELD_NAME_IS_CAL";
        private const string FIELD_NAME_MORE_TIME = "FIELD_NAME_MORE_TIME";
        private const string FIELD_NAME_TMP_CALCULATOR = "FIELD_NAME_TMP_CALCULATOR";
        private DateTime _dayEnd;
        private DateTime _dayStart;
    }
}

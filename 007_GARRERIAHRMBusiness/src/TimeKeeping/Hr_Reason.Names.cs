// Names that Hr_Time_Work_V4_Tmp.GetUsp_CalculateHrTimeWorkV4.cs, Hr_Time_Work_V3_1.OverTimeFormulas.cs read as Hr_Reason.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Reason
    {
        public const string FN_Hr_Reason_Id = "FN_Hr_Reason_Id";
        public const string FN_Hr_Reason_Type = "FN_Hr_Reason_Type";
        public const string __Hr_Reason = "__Hr_Reason";
        public const string __Leave_Is_Ovrride = "__Leave_Is_Ovrride";
        public const string __Leave_Is_Priority = "__Leave_Is_Priority";
        public const string __Reason_ID = "__Reason_ID";
        public const string __Reason_Kind = "__Reason_Kind";
        public const string __Reason_Type = "__Reason_Type";
    }
}

// Names that Hr_Shift_Plan_V4_Tmp.cs read as TABLE.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TABLE
    {
        public const string Dm_Hr_location_v4 = "Dm_Hr_location_v4";
        public const string Dm_Ns_Hr_Employee_V4 = "Dm_Ns_Hr_Employee_V4";
        public const string Dm_Ns_Pr_Employee_V4 = "Dm_Ns_Pr_Employee_V4";
        public const string Dm_Pr_Organization = "Dm_Pr_Organization";
        public const string Hr_Holiday = "Hr_Holiday";
        public const string Hr_Location = "Hr_Location";
        public const string Hr_Shift_Plan_V4 = "Hr_Shift_Plan_V4";
        public const string Hr_Shift_Type = "Hr_Shift_Type";
        public const string Hr_Shift_V4 = "Hr_Shift_V4";
        public const string Hr_Shift_V4_Common = "Hr_Shift_V4_Common";
    }
}

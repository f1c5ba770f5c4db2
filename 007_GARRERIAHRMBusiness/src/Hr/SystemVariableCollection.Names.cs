// Names that Hr_Employee_View_Quick.LoadEmptyData.cs reads as SystemVariableCollection.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemVariableCollection
    {
        public const string hr_attend_loc_time_limit = "hr_attend_loc_time_limit";
        public const string hr_attend_ot_pair_limit = "hr_attend_ot_pair_limit";
        public const string hr_attend_pair_limit = "hr_attend_pair_limit";
        public const string rpt_sec_times = "rpt_sec_times";
    }
}

// Names that Hr_Time_Checkinout_Map.SendMail.cs read as TemplateDictionaryConfig.X.
namespace GARRERIA.HRMBusiness.CheckInOut
{
    internal static partial class TemplateDictionaryConfig
    {
        public const string _CATEGORY_CHECKINOUT_FSK_RPFGCT = "_CATEGORY_CHECKINOUT_FSK_RPFGCT";
        public const string _FROM_JOB_APPROVE_KPI = "_FROM_JOB_APPROVE_KPI";
        public const string _FROM_NOTE_SOFT_FORGET = "_FROM_NOTE_SOFT_FORGET";
    }
}

// Names that Rpt_Hr_Employee_Priority.cs reads as Sqlcommand.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Sqlcommand
    {
        public const string PRIORITY_STATUS_END = "";
        public const string PRIORITY_STATUS_PART_1 = "PRIORITY_STATUS_PART_1";
        public const string PRIORITY_STATUS_PART_2 = "PRIORITY_STATUS_PART_2";
        public const string PRIORITY_STATUS_PART_3 = "PRIORITY_STATUS_PART_3";
        public const string SELECT_RPT_PRIORITY_ALL_EMP = "";
        public const string SELECT_RPT_PRIORITY_ONLY_EMP = "";
    }
}

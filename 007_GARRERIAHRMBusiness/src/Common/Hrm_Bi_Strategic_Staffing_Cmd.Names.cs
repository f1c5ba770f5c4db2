// Names that Hrm_Bi_Strategic_Staffing.cs reads as Hrm_Bi_Strategic_Staffing_Cmd.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Hrm_Bi_Strategic_Staffing_Cmd
    {
        public const string DB_TABLE = "DB_TABLE";
        public const string SELECT_BY_FILTER = "";
        public const string SELECT_EMPTY = "";
        public const string SELECT_LAST_DAY = "";
    }
}

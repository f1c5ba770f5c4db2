// Names that Hrm_Bi_Strategic_Staffing.cs reads as Hrm_Bi_Job_Title_Cmd.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Hrm_Bi_Job_Title_Cmd
    {
        public const string DB_TABLE = "DB_TABLE";
        public const string SELECT_BY_FILTER = "";
    }
}

// Names that Hrm_Bi_Strategic_Staffing.cs reads as Pr_Hr_Position_Cmd.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Pr_Hr_Position_Cmd
    {
        public const string DB_TABLE = "DB_TABLE";
        public const string SELECT_BY_FILTER = "";
    }
}

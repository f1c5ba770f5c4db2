// Names that Hrm_Bi_Strategic_Staffing.cs reads as Hrm_Strategic_Staffing_Type_Cmd.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class Hrm_Strategic_Staffing_Type_Cmd
    {
        public const string DB_TABLE = "DB_TABLE";
    }
}

// Names that Hrm_Bi_Strategic_Staffing.cs reads as View_Job_Tran_Position_Cmd.X.
namespace GARRERIA.HRMBusiness.Common
{
    internal static class View_Job_Tran_Position_Cmd
    {
        public const string DB_TABLE = "DB_TABLE";
        public const string STATUS = "STATUS";
    }
}

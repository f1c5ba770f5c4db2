// The names Asm_Mt_Issue_Report and Asm_Mt_Issue_Report_Status read through their alias Enterprise
// (GARRERIA.Base.Systems.FileInfo.Message, which no file defines; a FileInfo there would hide System.IO.FileInfo).
namespace GARRERIA.HRMBusiness.BRATENO
{
    internal static class FileInfoMessage
    {
        public const string ASM_MT_ISSUE_REPORT = "ASM_MT_ISSUE_REPORT";
        public const string VNHR_BC_REPORT_TYPE_LEVEL1 = "VNHR_BC_REPORT_TYPE_LEVEL1";
        /// <summary>The empty status value the level-1 list selects as its _STATUS column.</summary>
        public const string STATUS_EMPTY = "''";
    }
}

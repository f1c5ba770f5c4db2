// Names that Pr_Employee_Salary_New.ZaloNoticeAndOtp.cs read as ConstantDb.X.
namespace GARRERIA.HRMBusiness.PR
{
    internal static partial class ConstantDb
    {
        public const string EXTENSION_PDF = "EXTENSION_PDF";
        public const string EXTENSION_PNG = "EXTENSION_PNG";
        public const string EXTENSION_REPX = "EXTENSION_REPX";
        public const string fClient_User = "fClient_User";
        public const string fDate_From = "fDate_From";
        public const string fDate_To = "fDate_To";
        public const string fEmployee_Id = "fEmployee_Id";
        public const string fFormatKey = "fFormatKey";
        public const string fFrame_Work_Id = "fFrame_Work_Id";
        public const string fFrame_Work_Image = "fFrame_Work_Image";
        public const string fIs_Send_Zalo = "fIs_Send_Zalo";
        public const string fSend_Zalo_After_Day = "fSend_Zalo_After_Day";
        public const string fSystem_Module_Key = "fSystem_Module_Key";
        public const string fUserId_Zalo = "fUserId_Zalo";
        public const string fUser_Verify_Id = "fUser_Verify_Id";
        public const string fZalo_Oa_Id = "fZalo_Oa_Id";
        public const string sBindParameterMark = "sBindParameterMark";
        public const string strEqual = "strEqual";
        public const string strFrame_Work_Id = "strFrame_Work_Id";
        public const string strFrom = "strFrom";
        public const string strWhere = "";
    }
}

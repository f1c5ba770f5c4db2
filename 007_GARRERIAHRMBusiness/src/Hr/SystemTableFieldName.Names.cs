// Names that Hr_File_Management.cs reads as SystemTableFieldName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SystemTableFieldName
    {
        public const string CODE = "CODE";
        public const string CREATED_DATE = "CREATED_DATE";
        public const string DESCRIPTION = "DESCRIPTION";
        public const string FILE_NAME = "FILE_NAME";
        public const string FILE_PATH = "FILE_PATH";
        public const string FILE_TYPE = "FILE_TYPE";
        public const string JOB_TRAN_ID = "JOB_TRAN_ID";
        public const string KEY = "KEY";
        public const string SAVE_FILE_TYPE = "SAVE_FILE_TYPE";
    }
}

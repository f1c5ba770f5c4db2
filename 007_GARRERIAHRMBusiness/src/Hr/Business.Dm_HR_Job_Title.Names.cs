// Names that Hr_Employee_Temp_Import.Import_CV_New.cs reads as GARRERIA.Base.Business.Dm_HR_Job_Title.X.
namespace GARRERIA.Base.Business
{
    internal static class Dm_HR_Job_Title
    {
        public const string FLD_ID_JOB_TITLE = "ID_JOB_TITLE";
        public const string FLD_ID_JOB_TITLE_LEVEL = "ID_JOB_TITLE_LEVEL";
        public const string FLD_ID_JOB_TITLE_TYPE = "ID_JOB_TITLE_TYPE";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}

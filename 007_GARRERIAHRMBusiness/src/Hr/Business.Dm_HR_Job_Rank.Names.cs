// Names that Hr_Employee_Temp_Import.Import_CV_New.cs reads as GARRERIA.Base.Business.Dm_HR_Job_Rank.X.
namespace GARRERIA.Base.Business
{
    internal static class Dm_HR_Job_Rank
    {
        public const string FLD_ID_JOB_RANK = "ID_JOB_RANK";
    }
}

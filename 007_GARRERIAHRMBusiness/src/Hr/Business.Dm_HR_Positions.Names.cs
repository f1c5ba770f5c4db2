// Names that Hr_Employee_Temp_Import.Import_CV_New.cs reads as GARRERIA.Base.Business.Dm_HR_Positions.X.
namespace GARRERIA.Base.Business
{
    internal static class Dm_HR_Positions
    {
        public const string FLD_ID_JOB_RANK = "ID_JOB_RANK";
        public const string FLD_ID_POSITION = "ID_POSITION";
        public const string TABLE_NAME = "TABLE_NAME";
    }
}

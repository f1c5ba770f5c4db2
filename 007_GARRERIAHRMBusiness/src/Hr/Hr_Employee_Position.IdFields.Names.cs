// Names that callers read as Hr_Employee_Position.X.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Position
    {
        public const string FLD_ID_DEPARTMENT = "ID_DEPARTMENT";
        public const string FLD_ID_DESCRIPTION = "ID_DESCRIPTION";
        public const string FLD_ID_JOB_RANK = "ID_JOB_RANK";
        public const string FLD_ID_JOB_TITLE = "ID_JOB_TITLE";
        public const string FLD_ID_JOB_TITLE_LEVEL = "ID_JOB_TITLE_LEVEL";
        public const string FLD_ID_JOB_TITLE_TYPE = "ID_JOB_TITLE_TYPE";
        public const string FLD_ID_ORGANIZATION = "ID_ORGANIZATION";
    }
}

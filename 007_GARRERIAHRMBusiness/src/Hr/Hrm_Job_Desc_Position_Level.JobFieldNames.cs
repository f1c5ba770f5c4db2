// Members the other pieces of Hrm_Job_Desc_Position_Level use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hrm_Job_Desc_Position_Level
    {
        private const string FIELD_JOB_POSITION_ID = "JOB_POSITION_ID";
        private const string LOAD_FULL_DATA = "LOAD_FULL_DATA";
        private const string FIELD_JOB_POSITION_UNID = "JOB_POSITION_UNID";
        private const string FIELD_JOB_DESCRIPTION_UNID = "JOB_DESCRIPTION_UNID";
        private const string FIELD_JOB_TITLE_UNID = "JOB_TITLE_UNID";
        private const string FIELD_JOB_LEVEL_UNID = "JOB_LEVEL_UNID";
        private const string FIELD_WORK_PLACE_UNID = "WORK_PLACE_UNID";
        private const string FIELD_JOB_TITLE_ID = "JOB_TITLE_ID";
        private const string FIELD_RECORD_STATUS = "RECORD_STATUS";
        private const string FIELD_LASTED_DATE = "LASTED_DATE";
        private const string FIELD_USER_PREPARED = "USER_PREPARED";
        private const string FIELD_ATTACHED_FILES = "ATTACHED_FILES";
        private const string FIELD_JOB_LEVEL_VALUE = "JOB_LEVEL_VALUE";
        private const string FIELD_OPERATION_UNID = "OPERATION_UNID";
        private const string FIELD_AREA_UNID = "AREA_UNID";
        private const string FIELD_SHIFT_GROUP_UNID = "SHIFT_GROUP_UNID";
        private const string FIELD_TOTAL_HC = "TOTAL_HC";
        private const string FIELD_EMP_CANDIDATE_ID = "EMP_CANDIDATE_ID";
        private const string FIELD_NOTES = "NOTES";
    }
}

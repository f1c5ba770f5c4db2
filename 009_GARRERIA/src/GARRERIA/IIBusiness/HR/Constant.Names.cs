// Names that Hr_Employee_Status.cs and Dm_Timesheet_Year_Sabbatical.UpdateData.cs read as Constant.X: columns, each the
// name it stands for, and the SQL keywords the *_CLAUSE names state.
namespace GARRERIA.IIBusiness.HR
{
    internal static class Constant
    {
        internal const string ADDITIONAL_ANNUAL_LEAVE_MIN = "ADDITIONAL_ANNUAL_LEAVE_MIN";
        internal const string ADDITIONAL_BEREAVEMENT_LEAVE_MIN = "ADDITIONAL_BEREAVEMENT_LEAVE_MIN";
        internal const string ADDITIONAL_COMPASSIONATE_LEAVE_MIN = "ADDITIONAL_COMPASSIONATE_LEAVE_MIN";
        internal const string ADDITIONAL_COMPENSETORY_LEAVE_MIN = "ADDITIONAL_COMPENSETORY_LEAVE_MIN";
        internal const string ADDITIONAL_COVID_MIN = "ADDITIONAL_COVID_MIN";
        internal const string ADDITIONAL_JURY_MIN = "ADDITIONAL_JURY_MIN";
        internal const string ADDITIONAL_MEDICAL_LEAVE_MIN = "ADDITIONAL_MEDICAL_LEAVE_MIN";
        internal const string ADDITIONAL_MILITARY_MIN = "ADDITIONAL_MILITARY_MIN";
        internal const string ADDITIONAL_PERMANENT_DISABLE_MIN = "ADDITIONAL_PERMANENT_DISABLE_MIN";
        internal const string ADDITIONAL_RELOCATION_MIN = "ADDITIONAL_RELOCATION_MIN";
        internal const string ADDITIONAL_SPECIAL_LEAVE_MIN = "ADDITIONAL_SPECIAL_LEAVE_MIN";
        internal const string ADDITIONAL_STUDY_LEAVE_MIN = "ADDITIONAL_STUDY_LEAVE_MIN";
        internal const string ADDITIONAL_UNPAID_LEAVE_MIN = "ADDITIONAL_UNPAID_LEAVE_MIN";
        internal const string AND_CLAUSE = " AND ";
        internal const string FROM_CLAUSE = " FROM ";
        internal const string KEY_DESCRIPTION = "KEY_DESCRIPTION";
        internal const string KEY_GROUP_CODE = "KEY_GROUP_CODE";
        internal const string KEY_UPDATE_DATE = "KEY_UPDATE_DATE";
        internal const string KEY_UPDATE_USER = "KEY_UPDATE_USER";
        internal const string ON_CLAUSE = " ON ";
        internal const string ORDERBY_CLAUSE = " ORDER BY ";
        internal const string SABBATICAL_ADD_COMPENSETORY_LEAVE_DAY = "SABBATICAL_ADD_COMPENSETORY_LEAVE_DAY";
        internal const string SABBATICAL_ADD_WEEKEND_DAY = "SABBATICAL_ADD_WEEKEND_DAY";
        internal const string SABBATICAL_NOT_ADD_WORKING_DAY = "SABBATICAL_NOT_ADD_WORKING_DAY";
        internal const string SABBATICAL_PREGNANCY_MATERNITY_DAY = "SABBATICAL_PREGNANCY_MATERNITY_DAY";
        internal const string SELECT_CLAUSE = "SELECT ";
        internal const string STATUS_CODE = "STATUS_CODE";
        internal const string TIMESHEET_ADD_ANNUAL_LEAVE_DAY = "TIMESHEET_ADD_ANNUAL_LEAVE_DAY";
        internal const string TIMESHEET_ADD_BEREAVEMENT_LEAVE_DAY = "TIMESHEET_ADD_BEREAVEMENT_LEAVE_DAY";
        internal const string TIMESHEET_ADD_COMPASSIONATE_LEAVE_DAY = "TIMESHEET_ADD_COMPASSIONATE_LEAVE_DAY";
        internal const string TIMESHEET_ADD_COMPENSETORY_LEAVE_DAY = "TIMESHEET_ADD_COMPENSETORY_LEAVE_DAY";
        internal const string TIMESHEET_ADD_COVID_DAY = "TIMESHEET_ADD_COVID_DAY";
        internal const string TIMESHEET_ADD_JURY_DAY = "TIMESHEET_ADD_JURY_DAY";
        internal const string TIMESHEET_ADD_MEDICAL_LEAVE_DAY = "TIMESHEET_ADD_MEDICAL_LEAVE_DAY";
        internal const string TIMESHEET_ADD_MILITARY_DAY = "TIMESHEET_ADD_MILITARY_DAY";
        internal const string TIMESHEET_ADD_PERMANANT_DISABLE_DAY = "TIMESHEET_ADD_PERMANANT_DISABLE_DAY";
        internal const string TIMESHEET_ADD_RELOCATION_DAY = "TIMESHEET_ADD_RELOCATION_DAY";
        internal const string TIMESHEET_ADD_SPECIAL_LEAVE_DAY = "TIMESHEET_ADD_SPECIAL_LEAVE_DAY";
        internal const string TIMESHEET_ADD_STUDY_LEAVE_DAY = "TIMESHEET_ADD_STUDY_LEAVE_DAY";
        internal const string TIMESHEET_ADD_UNPAID_LEAVE_DAY = "TIMESHEET_ADD_UNPAID_LEAVE_DAY";
        internal const string WHERE_CLAUSE = " WHERE ";
    }
}

// Names that Hr_Employee_Rewards_Faults.cs reads as CommonKey.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class CommonKey
    {
        public const string FieldName_ACTIVE = "FieldName_ACTIVE";
        public const string FieldName_DEDUCT = "FieldName_DEDUCT";
        public const string FieldName_EMPLOYEE_ID = "FieldName_EMPLOYEE_ID";
        public const string FieldName_ENFORCER = "FieldName_ENFORCER";
        public const string FieldName_ENFORCER_DATE = "FieldName_ENFORCER_DATE";
        public const string FieldName_FORMAL = "FieldName_FORMAL";
        public const string FieldName_ID = "FieldName_ID";
        public const string FieldName_REASON = "FieldName_REASON";
        public const string FieldName_RECORDER = "FieldName_RECORDER";
        public const string FieldName_RECORD_DATE = "FieldName_RECORD_DATE";
        public const string FieldName_REMARK = "FieldName_REMARK";
        public const string FieldName_REWARD_FAULT_TYPE = "FieldName_REWARD_FAULT_TYPE";
        public const string FieldName_RFO = "FieldName_RFO";
        public const string FieldName_RF_DATE = "FieldName_RF_DATE";
        public const string FieldName_UPDATE_DATE = "";
        public const string FieldName_UPDATE_MACHINE = "";
        public const string FieldName_UPDATE_USER = "";
        public const string FieldName_WORKSTATUS = "FieldName_WORKSTATUS";
        public const string LogFieldName_Action = "LogFieldName_Action";
        public const string LogFieldName_UPDATE_MACHINE = "";
        public const string LogFieldName_UPDATE_USER = "";
        public const string SYS_TBL_ORG = "SYS_TBL_ORG";
        public const string SYS_VAR_EMPLOYEE_WORKING_STATUS = "SYS_VAR_EMPLOYEE_WORKING_STATUS";
        public const string SqlScript_SelectAll = "";
        public const string SqlScript_SelectEmptyData = "";
        public const string TABLE_NAME_HR_EMPLOYEE = "TABLE_NAME_HR_EMPLOYEE";
        public const string TABLE_NAME_HR_EMPLOYEE_REWARDS_FAULTS = "TABLE_NAME_HR_EMPLOYEE_REWARDS_FAULTS";
        public const string TABLE_NAME_HR_EMPLOYEE_SHIFT_TYPE = "TABLE_NAME_HR_EMPLOYEE_SHIFT_TYPE";
        public const string TABLE_NAME_HR_REWARDS_FAULTS_DESRIPTION = "TABLE_NAME_HR_REWARDS_FAULTS_DESRIPTION";
    }
}

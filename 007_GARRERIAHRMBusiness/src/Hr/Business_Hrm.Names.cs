// Names that Dm_Employee_Status.cs, Dm_Form_Rewards_Faults.cs read as Business_Hrm.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Business_Hrm
    {

        internal static class DmFormReward
        {
            public const string FieldContentAllowNull = "FieldContentAllowNull";
            public const string FieldContentKey = "FieldContentKey";
            public const string FieldFormATK = "";
            public const string FieldFormATKAllowNull = "";
            public const string FieldFormLE = "FieldFormLE";
            public const string FieldFormLEAllowNull = "FieldFormLEAllowNull";
            public const string FieldFormReward = "FieldFormReward";
            public const string FieldFormRewardAllowNull = "FieldFormRewardAllowNull";
            public const string FieldNameAllowNull = "FieldNameAllowNull";
            public const string FieldNameKey = "FieldNameKey";
            public const string FieldOrderbyAllowNull = "FieldOrderbyAllowNull";
            public const string FieldOrderbyKey = "FieldOrderbyKey";
            public const string FieldTypeAllowNull = "FieldTypeAllowNull";
            public const string FieldTypeKey = "FieldTypeKey";
        }

        internal static class EmployeeStatus
        {
            public const string FieldExChartOfAccountAllowNull = "FieldExChartOfAccountAllowNull";
            public const string FieldExChartOfAccountKey = "FieldExChartOfAccountKey";
            public const string FieldIsAdvanceNoLimitAllowNull = "FieldIsAdvanceNoLimitAllowNull";
            public const string FieldIsAdvanceNoLimitKey = "FieldIsAdvanceNoLimitKey";
            public const string FieldIsWorkingAllowNull = "FieldIsWorkingAllowNull";
            public const string FieldIsWorkingKey = "FieldIsWorkingKey";
            public const string FieldLimitPayInsuranceAllowNull = "FieldLimitPayInsuranceAllowNull";
            public const string FieldLimitPayInsuranceKey = "FieldLimitPayInsuranceKey";
            public const string FieldOrderBy4ShowAllowNull = "FieldOrderBy4ShowAllowNull";
            public const string FieldOrderBy4ShowKey = "FieldOrderBy4ShowKey";
            public const string FieldPointAllowNull = "FieldPointAllowNull";
            public const string FieldPointKey = "FieldPointKey";
            public const string FieldSLNPKey = "FieldSLNPKey";
            public const string FieldStatusIdContentAllowNull = "FieldStatusIdContentAllowNull";
            public const string FieldStatusIdContentKey = "FieldStatusIdContentKey";
            public const string FieldStatusIdKey = "FieldStatusIdKey";
            public const string FieldStatusIdKeyAllowNull = "FieldStatusIdKeyAllowNull";
            public const string FieldStatusIdNameAllowNull = "FieldStatusIdNameAllowNull";
            public const string FieldStatusIdNameKey = "FieldStatusIdNameKey";
            public const string FieldTimeKeepingAdvanceAllowNull = "FieldTimeKeepingAdvanceAllowNull";
            public const string FieldTimeKeepingAdvanceKey = "FieldTimeKeepingAdvanceKey";
            public const string FieldVncChartOfAccountAllowNull = "FieldVncChartOfAccountAllowNull";
            public const string FieldVncChartOfAccountKey = "FieldVncChartOfAccountKey";
        }
    }
}

// Names that Dm_Employee_Status.cs, Dm_Form_Rewards_Faults.cs read as Business_Hrm.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Business_Hrm
    {

        internal static class DmFormReward
        {
            public const bool FieldContentAllowNull = false;
            public const string FieldContentKey = "FieldContentKey";
            public const string FieldFormATK = "";
            public const bool FieldFormATKAllowNull = false;
            public const string FieldFormLE = "FieldFormLE";
            public const bool FieldFormLEAllowNull = false;
            public const string FieldFormReward = "FieldFormReward";
            public const bool FieldFormRewardAllowNull = false;
            public const bool FieldNameAllowNull = false;
            public const string FieldNameKey = "FieldNameKey";
            public const bool FieldOrderbyAllowNull = false;
            public const string FieldOrderbyKey = "FieldOrderbyKey";
            public const bool FieldTypeAllowNull = false;
            public const string FieldTypeKey = "FieldTypeKey";
        }

        internal static class EmployeeStatus
        {
            public const bool FieldExChartOfAccountAllowNull = false;
            public const string FieldExChartOfAccountKey = "FieldExChartOfAccountKey";
            public const bool FieldIsAdvanceNoLimitAllowNull = false;
            public const string FieldIsAdvanceNoLimitKey = "FieldIsAdvanceNoLimitKey";
            public const bool FieldIsWorkingAllowNull = false;
            public const string FieldIsWorkingKey = "FieldIsWorkingKey";
            public const bool FieldLimitPayInsuranceAllowNull = false;
            public const string FieldLimitPayInsuranceKey = "FieldLimitPayInsuranceKey";
            public const bool FieldOrderBy4ShowAllowNull = false;
            public const string FieldOrderBy4ShowKey = "FieldOrderBy4ShowKey";
            public const bool FieldPointAllowNull = false;
            public const string FieldPointKey = "FieldPointKey";
            public const string FieldSLNPKey = "FieldSLNPKey";
            public const bool FieldStatusIdContentAllowNull = false;
            public const string FieldStatusIdContentKey = "FieldStatusIdContentKey";
            public const string FieldStatusIdKey = "FieldStatusIdKey";
            public const bool FieldStatusIdKeyAllowNull = false;
            public const bool FieldStatusIdNameAllowNull = false;
            public const string FieldStatusIdNameKey = "FieldStatusIdNameKey";
            public const bool FieldTimeKeepingAdvanceAllowNull = false;
            public const string FieldTimeKeepingAdvanceKey = "FieldTimeKeepingAdvanceKey";
            public const bool FieldVncChartOfAccountAllowNull = false;
            public const string FieldVncChartOfAccountKey = "FieldVncChartOfAccountKey";
        }
    }
}

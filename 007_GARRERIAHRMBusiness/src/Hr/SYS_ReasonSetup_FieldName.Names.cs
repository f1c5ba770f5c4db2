// Names that Hr_Employee_Leave_About_Web.CheckReasonSetup.cs reads as SYS_ReasonSetup_FieldName.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SYS_ReasonSetup_FieldName
    {
        public const string DateEff = "DateEff";
        public const string HasChildbirthReason = "HasChildbirthReason";
        public const string IsAddSpecialLeave = "IsAddSpecialLeave";
        public const string MaxSpecialLeave = "MaxSpecialLeave";
        public const string ReasonSetupCode = "ReasonSetupCode";
        public const string TableName = "TableName";
    }
}

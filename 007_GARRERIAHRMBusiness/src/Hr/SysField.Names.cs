// Names that Hr_Contract_Evaluation.cs reads as SysField.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class SysField
    {
        public const string ModifyByUserID = "ModifyByUserID";
        public const string ModifyDate = "ModifyDate";
    }
}

// Names that Hr_Employee_Contract_Appendix.cs reads as MessagesVariables.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MessagesVariables
    {
        public const string ERR_ALERT_ENCOUNTER_ERROR_WHEN_CONVERT_CODE_VALUE = "ERR_ALERT_ENCOUNTER_ERROR_WHEN_CONVERT_CODE_VALUE";
        public const string ERR_VALUES = "ERR_VALUES";
        public static readonly System.Collections.Hashtable GARRERIA_exceptionList = new System.Collections.Hashtable();
        public const string lang = "lang";
    }
}

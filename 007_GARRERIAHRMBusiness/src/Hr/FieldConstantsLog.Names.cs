// Names that Hr_Employee_History.cs reads as FieldConstantsLog.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class FieldConstantsLog
    {
        public const string ACTION_ADD = "ACTION_ADD";
        public const string ACTION_DELETE = "ACTION_DELETE";
        public const string ACTION_EDIT = "ACTION_EDIT";
        public const string COMPUTERNAME = "COMPUTERNAME";
        public const string KEY_ID = "KEY_ID";
    }
}

// Names that Hr_Employee_Leave_About_Web.CheckReasonSetup.cs reads as Error.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Error
    {
        public const string DATA_NOT_FOUND = "DATA_NOT_FOUND";
        public const string Leave_Date_Not_SpecialLeave = "Leave_Date_Not_SpecialLeave";
        public const string Max_Leave_SpecialLeave = "Max_Leave_SpecialLeave";
    }
}

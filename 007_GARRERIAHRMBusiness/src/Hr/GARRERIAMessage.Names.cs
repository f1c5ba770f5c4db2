// Names that Hr_Employee_Leave_About_V1.OnRowValidating.cs reads as GARRERIAMessage.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIAMessage
    {

        internal static class GARRERIAMessageList
        {
            public const string BeginDateGreaterThanEndDate = "BeginDateGreaterThanEndDate";
            public const string ChoiceData = "ChoiceData";
            public const string ChoiceStatus = "ChoiceStatus";
            public const string EmployeeLeaveSalaryOverDay = "EmployeeLeaveSalaryOverDay";
            public const string EmployeeOverLeaveSalary = "EmployeeOverLeaveSalary";
            public const string InputData = "InputData";
            public const string LeaveBalance = "LeaveBalance";
        }
    }
}

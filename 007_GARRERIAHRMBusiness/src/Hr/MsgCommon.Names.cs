// Names that Hr_Employee_Contract_Temp_New.cs reads as MsgCommon.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class MsgCommon
    {
        public const string HR_INPUT_EMPLOYEE_FR_KEY = "HR_INPUT_EMPLOYEE_FR_KEY";
    }
}

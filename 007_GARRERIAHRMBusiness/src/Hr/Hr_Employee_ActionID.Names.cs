// Names that Hr_Employee_Position_Temp_New.cs reads as Hr_Employee_ActionID.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Hr_Employee_ActionID
    {
        public const string ADD_NEW_EMPLOYEE = "ADD_NEW_EMPLOYEE";
    }
}

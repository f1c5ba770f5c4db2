// Names that Hr_Employee_Finger_Temp.cs, Hr_Employee_Other_Temp.cs read as GARRERIAObjectList.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAObjectList
    {
        public const string HR_EMPLOYEE_FINGER_TEMP = "HR_EMPLOYEE_FINGER_TEMP";
        public const string HR_EMPLOYEE_OTHER_TEMP = "HR_EMPLOYEE_OTHER_TEMP";
        public const string TEMP_HR_EMPLOYEE_INFOR = "TEMP_HR_EMPLOYEE_INFOR";
    }
}

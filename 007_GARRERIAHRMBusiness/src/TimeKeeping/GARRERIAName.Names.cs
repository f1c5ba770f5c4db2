// Names that Hr_Employee_Finger_Temp.cs, Hr_Employee_Other_Temp.cs read as GARRERIAName.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAName
    {
        public const string FTSCLIENTDATA_FIELD_NAME = "FTSCLIENTDATA_FIELD_NAME";
        public const string HR_DROPDOWNLIST_SELECT_EMPLOYEE = "";
        public const string HR_EMPLOYEE_FINGER_TEMP_SELECT_ALL = "";
        public const string UPDATETIME_FIELD_NAME = "";
    }
}

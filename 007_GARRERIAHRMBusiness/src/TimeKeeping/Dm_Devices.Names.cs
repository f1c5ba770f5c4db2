// Names that Dm_Time_Device.UpdateHrEmployeeOtherTemp.cs read as Dm_Devices.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Dm_Devices
    {
        public const string AUTHORITY = "AUTHORITY";
        public const string BIO_PHOTO = "BIO_PHOTO";
        public const string CODE_TIMEATTENDANCE = "CODE_TIMEATTENDANCE";
        public const string DEVICE_ID = "DEVICE_ID";
        public const string DEVICE_TYPE = "DEVICE_TYPE";
        public const string FINGER_TEMPLATE_0 = "FINGER_TEMPLATE_0";
        public const string HR_EMPLOYEE_ID = "HR_EMPLOYEE_ID";
        public const string IS_GET_PHOTO = "IS_GET_PHOTO";
        public const string IS_GET_TEMPLATE = "IS_GET_TEMPLATE";
        public const string NAME = "NAME";
        public const string RECORD_ID = "RECORD_ID";
        public const string UPDATED_DATE = "";
        public const string USER_ID_CARD = "USER_ID_CARD";
        public const string USER_TEMPLATE_DATA = "USER_TEMPLATE_DATA";
    }
}

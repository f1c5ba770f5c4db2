// Column names and flags that ASM, ASSETS_MANAGER ... files read as A.X.Y: they reach the class
// GARRERIA.HRMBusiness.A (see 015_GARRERIABase/src/App/Input/Hidden007_proxies.cs), so these nested classes
// are another piece of it.
namespace GARRERIA.HRMBusiness
{
	internal static partial class A
	{
		public static class As_C4
		{
			public const int ASSET_ID = 0;
			public const int CREATEDBY = 0;
			public const int CREATEDDATE = 0;
			public const int CREATEDTIME = 0;
			public const int DESCRIPTION = 0;
			public const int EMPLOYEE_FROM_ID = 0;
			public const int EMPLOYEE_FROM_NAME = 0;
			public const int EMPLOYEE_ID = 0;
			public const int EMPLOYEE_NAME = 0;
			public const int FR_KEY = 0;
			public const int LOCATION_ID = 0;
			public const int LOCATION_REVIEW = 0;
			public const int LOCATION_TO = 0;
			public const int NONE = 0;
			public const int PROCESS_LOCATION_ID = 0;
			public const int PROCESS_MAIN_ID = 0;
			public const int RECORDID = 0;
			public const int RECORDSTATUS = 0;
			public const int ROOM = 0;
			public const int TYPE_IN_OUT = 0;
			public const int UPDATEDBY = 0;
			public const int UPDATEDDATE = 0;
			public const int UPDATEDTIME = 0;
		}
		public static class As_I1
		{
			public static class As_1
			{
				public const string FR_KEY = "FR_KEY";
			}
		}
		public static class As_I2
		{
			public const string ASSET_ID = "ASSET_ID";
			public const string CREATEDBY = "CREATEDBY";
			public const string CREATEDDATE = "CREATEDDATE";
			public const string CREATEDTIME = "CREATEDTIME";
			public const string DESCRIPTION = "";
			public const string EMPLOYEE_FROM_ID = "EMPLOYEE_FROM_ID";
			public const string EMPLOYEE_FROM_NAME = "EMPLOYEE_FROM_NAME";
			public const string EMPLOYEE_ID = "EMPLOYEE_ID";
			public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
			public const string FR_KEY = "FR_KEY";
			public const string LOCATION_ID = "LOCATION_ID";
			public const string LOCATION_REVIEW = "LOCATION_REVIEW";
			public const string LOCATION_TO = "LOCATION_TO";
			public const string PROCESS_LOCATION_ID = "PROCESS_LOCATION_ID";
			public const string PROCESS_MAIN_ID = "PROCESS_MAIN_ID";
			public const string RECORDID = "RECORDID";
			public const string RECORDSTATUS = "RECORDSTATUS";
			public const string ROOM = "ROOM";
			public const string TYPE_IN_OUT = "TYPE_IN_OUT";
			public const string UPDATEDBY = "UPDATEDBY";
			public const string UPDATEDDATE = "UPDATEDDATE";
			public const string UPDATEDTIME = "UPDATEDTIME";
		}
		public static class As_V1
		{
			public static class As_0
			{
				public const string AD_NhanSu = "AD_NhanSu";
				public const string AD_NhanSu_ThongTin = "AD_NhanSu_ThongTin";
				public const string As_Nhanvien = "As_Nhanvien";
				public const string As_Rotation_Assets_Detail = "As_Rotation_Assets_Detail";
				public const string sr_nhanvien = "sr_nhanvien";
			}
		}
		public static class As_X6
		{
			public const string RECORDID = "RECORDID";
		}
		public static class Const
		{
			public const string BOOKING_ID = "BOOKING_ID";
			public const string TIME_END = "TIME_END";
			public const string TIME_START = "TIME_START";
			public const string TRANSTAT = "TRANSTAT";
		}
		public static class Pr2
		{
			public const string BOOKED_SELECT = "BOOKED_SELECT";
			public const string BOOKING_SELECT = "BOOKING_SELECT";
			public const string BOOKING_STATUS = "BOOKING_STATUS";
			public const string BOOKING_TIME_1 = "BOOKING_TIME_1";
			public const string BOOKING_TIME_2 = "BOOKING_TIME_2";
			public const string BOOKING_TIME_3 = "BOOKING_TIME_3";
			public const string BOOKING_TIME_4 = "BOOKING_TIME_4";
			public const string BOOKING_TIME_5 = "BOOKING_TIME_5";
			public const string BOOKING_TIME_6 = "BOOKING_TIME_6";
			public const string BOOKING_TIME_END = "BOOKING_TIME_END";
			public const string transtat = "transtat";
			public const string transtat_end = "transtat_end";
			public const string transtatus = "transtatus";
		}
		public static class ShareTable
		{
			public const string BOOKED_ROOM = "BOOKED_ROOM";
			public const string BOOKING_ROOM = "BOOKING_ROOM";
		}
	}
}

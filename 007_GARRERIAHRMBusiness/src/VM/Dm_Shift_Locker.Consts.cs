// Names that Dm_Shift_Locker.cs read as Dm_Shift_Locker.X.Y.
namespace GARRERIA.HRMBusiness.VM
{
	public partial class Dm_Shift_Locker
	{
		public const string EMPLOYEEIDWHERE_EMPLOYEEID = "EMPLOYEEIDWHERE_EMPLOYEEID";
		public const string LOCKERIDWHERE_LOCKERID = "LOCKERIDWHERE_LOCKERID";
		public const string ORDERBY = "";
		public const string SELECT = "";
		public const string SELECTLOCKERBYQR_LOCKERIDLISTS = "SELECTLOCKERBYQR_LOCKERIDLISTS";
		public const string SHIFTFLOORIDWHERE_SHIFTFLOORID = "SHIFTFLOORIDWHERE_SHIFTFLOORID";
		public const string SHIFTWORKSHOPIDWHERE_SHIFTWORKSHOPID = "SHIFTWORKSHOPIDWHERE_SHIFTWORKSHOPID";
		public static class TableStruct
		{
			public const int CreatedDT_IsPK = 0;
			public const int EmployeeId_IsPK = 0;
			public const int Flag_IsPK = 0;
			public const int Fr_key_IsPK = 0;
			public const int LockerId_IsPK = 0;
			public const int LockerStatus_IsPK = 0;
			public const int Note_IsPK = 0;
			public const int ShiftFloopId_IsPK = 0;
			public const int ShiftWorkShopId_IsPK = 0;
			public const int Slevel1_IsPK = 0;
			public const int Slevel2_IsPK = 0;
			public const int Slevel3_IsPK = 0;
			public const int Slevel4_IsPK = 0;
			public const int Slevel5_IsPK = 0;
			public const int Slevel6_IsPK = 0;
			public const int Slevel7_IsPK = 0;
			public const int Updateby_IsPK = 0;
			public const int Updatedt_IsPK = 0;
			public static class TableInfo
			{
				public const string TableDescription = "";
			}
		}
	}
}

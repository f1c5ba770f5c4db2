// Names that Dm_Shift_Locker.cs read as Dm_Shift_Locker.X.Y.
namespace GARRERIA.HRMBusiness.VM
{
	public partial class Dm_Shift_Locker
	{
		public const string APPLYFILTERWHERE = "APPLYFILTERWHERE";
		public const string APPLYWHERE = "APPLYWHERE";
		public const string BACKFILTERWHERE = "BACKFILTERWHERE";
		public const string BACKWHERE = "BACKWHERE";
		public const string EMPLOYEEIDWHERE = "EMPLOYEEIDWHERE";
		public const string EMPLOYEEIDWHERE_EMPLOYEEID = "EMPLOYEEIDWHERE_EMPLOYEEID";
		public const string LOCKERIDWHERE = "LOCKERIDWHERE";
		public const string LOCKERIDWHERE_LOCKERID = "LOCKERIDWHERE_LOCKERID";
		public const string ORDERBY = "";
		public const string REALLWFILTERWHERE = "REALLWFILTERWHERE";
		public const string RECALLWHERE = "RECALLWHERE";
		public const string RELEASEFILTERWHERE = "RELEASEFILTERWHERE";
		public const string RELEASEWHERE = "RELEASEWHERE";
		public const string SELECT = "";
		public const string SELECTEMPTYDATA = "SELECTEMPTYDATA";
		public const string SELECTLOCKERBYQR = "SELECTLOCKERBYQR";
		public const string SELECTLOCKERBYQR_LOCKERIDLISTS = "SELECTLOCKERBYQR_LOCKERIDLISTS";
		public const string SELECTSUMOFFSETHALF = "SELECTSUMOFFSETHALF";
		public const string SHIFTFLOORIDWHERE = "SHIFTFLOORIDWHERE";
		public const string SHIFTFLOORIDWHERE_SHIFTFLOORID = "SHIFTFLOORIDWHERE_SHIFTFLOORID";
		public const string SHIFTWORKSHOPIDWHERE = "SHIFTWORKSHOPIDWHERE";
		public const string SHIFTWORKSHOPIDWHERE_SHIFTWORKSHOPID = "SHIFTWORKSHOPIDWHERE_SHIFTWORKSHOPID";
		public static class TableStruct
		{
			public const string CreatedDT_IsPK = "CreatedDT_IsPK";
			public const string EmployeeId_IsPK = "EmployeeId_IsPK";
			public const string Flag_IsPK = "Flag_IsPK";
			public const string Fr_key_IsPK = "Fr_key_IsPK";
			public const string LockerId_IsPK = "LockerId_IsPK";
			public const string LockerStatus_IsPK = "LockerStatus_IsPK";
			public const string Note_IsPK = "Note_IsPK";
			public const string ShiftFloopId_IsPK = "ShiftFloopId_IsPK";
			public const string ShiftWorkShopId_IsPK = "ShiftWorkShopId_IsPK";
			public const string Slevel1_IsPK = "Slevel1_IsPK";
			public const string Slevel2_IsPK = "Slevel2_IsPK";
			public const string Slevel3_IsPK = "Slevel3_IsPK";
			public const string Slevel4_IsPK = "Slevel4_IsPK";
			public const string Slevel5_IsPK = "Slevel5_IsPK";
			public const string Slevel6_IsPK = "Slevel6_IsPK";
			public const string Slevel7_IsPK = "Slevel7_IsPK";
			public const string Updateby_IsPK = "Updateby_IsPK";
			public const string Updatedt_IsPK = "Updatedt_IsPK";
			public static class TableInfo
			{
				public const string TableDescription = "";
			}
		}
	}
}

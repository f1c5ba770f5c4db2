// Names that Dm_Shift_Locker.cs read as Dm_Shift_Locker_Fields.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class Dm_Shift_Locker_Fields
	{
		public const string AUTOID = "AUTOID";
		public const string CreatedDT = "CreatedDT";
		public const string employeeId = "employeeId";
		public const string flag = "flag";
		public const string fr_key = "fr_key";
		public const string lockerId = "lockerId";
		public const string lockerStatus = "lockerStatus";
		public const string note = "note";
		public const string shiftFloopId = "shiftFloopId";
		public const string shiftWorkShopId = "shiftWorkShopId";
		public const string slevel1 = "slevel1";
		public const string slevel2 = "slevel2";
		public const string slevel3 = "slevel3";
		public const string slevel4 = "slevel4";
		public const string slevel5 = "slevel5";
		public const string slevel6 = "slevel6";
		public const string slevel7 = "slevel7";
		public const string updateby = "updateby";
		public const string updatedt = "updatedt";
	}
}

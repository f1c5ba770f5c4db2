// Names that Dm_Shift_Locker.cs read as TableStruct.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class TableStruct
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
	}
}

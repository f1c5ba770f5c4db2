// Names that Dm_Entrance.cs, Dm_Guest_Eating_Room.cs read as HRMColumnName.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class HRMColumnName
	{
		public const string EMPLOYEE_LOOKUP_COLUMN = "EMPLOYEE_LOOKUP_COLUMN";
		public const string LTYPE_CODE_COLUMN = "LTYPE_CODE_COLUMN";
		public const string LTYPE_ENGLISH_NAME_COLUMN = "LTYPE_ENGLISH_NAME_COLUMN";
		public const string LTYPE_NAME_COLUMN = "LTYPE_NAME_COLUMN";
		public const string LTYPE_SHORT_NAME_COLUMN = "LTYPE_SHORT_NAME_COLUMN";
		public const string NOTE_COLUMN = "NOTE_COLUMN";
	}
}

// Names that Dm_Entrance.cs, Dm_Issue_Place.cs, Dm_Key_Directive.cs read as ShareColumnName.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class ShareColumnName
	{
		public const string CODE = "CODE";
		public const string ENGLISH_NAME = "ENGLISH_NAME";
		public const string ID = "ID";
		public const string ID_ORGANIZATION = "ID_ORGANIZATION";
		public const string IS_LOCKED = "IS_LOCKED";
		public const string NAME = "NAME";
		public const string NOTE = "NOTE";
		public const string SHORT_NAME = "SHORT_NAME";
	}
}

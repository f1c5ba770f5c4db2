// Names that Dm_Hr_Ask_Group.cs, Dm_Hr_Ask_Level.cs read as FieldObject.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class FieldObject
	{
		public const string CodeErp = "CodeErp";
		public const string CreateBy = "CreateBy";
		public const string Description = "";
		public const string GroupName = "GroupName";
		public const string IsNdv = "IsNdv";
		public const string LevelCode = "LevelCode";
		public const string LevelCodeERP = "LevelCodeERP";
		public const string LevelDescription = "";
		public const string LevelId = "LevelId";
		public const string LevelName = "LevelName";
		public const string UpdateBy = "UpdateBy";
	}
}

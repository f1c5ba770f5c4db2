// Names that Hr_Building_Manager.cs read as GARRERIA.Base.Business.Dm_Table.X.
namespace GARRERIA.Base.Business
{
	internal static partial class Dm_Table
	{
		public const string ORGANIZATION = "ORGANIZATION";
		public const string ORGANIZATION_TYPE = "ORGANIZATION_TYPE";
		public const string ORGANIZATION_TYPE_ID = "ORGANIZATION_TYPE_ID";
		public const string ORGANIZATION_TYPE_NAME = "ORGANIZATION_TYPE_NAME";
	}
}

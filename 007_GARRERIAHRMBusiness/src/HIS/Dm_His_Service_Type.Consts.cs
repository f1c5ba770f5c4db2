// Names that Dm_His_Service.cs read as Dm_His_Service_Type.X.Y.
namespace GARRERIA.HRMBusiness.HIS
{
	public partial class Dm_His_Service_Type
	{
		public static class B
		{
			public const string ClassName = "ClassName";
			public const string ClassNameGet = "ClassNameGet";
			public const string MaTableName = "MaTableName";
		}
	}
}

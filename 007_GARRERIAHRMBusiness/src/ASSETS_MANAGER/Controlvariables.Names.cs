// Names that Hr_Tech_Inspect_Assets.LoadDataQueries.cs read as Controlvariables.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class Controlvariables
	{
		public static class Args
		{
			public const string ASSETS_NAME = "ASSETS_NAME";
			public const string ASSETS_NO = "ASSETS_NO";
		}
	}
}

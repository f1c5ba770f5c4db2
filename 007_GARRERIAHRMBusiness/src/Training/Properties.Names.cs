// Names that Dm_Stage.cs read as GARRERIA.HRMBusiness.Training.Properties.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class Properties
	{
		public static class Resources
		{
			public const string DmStage_GetSqlLoadData = "";
		}
	}
}

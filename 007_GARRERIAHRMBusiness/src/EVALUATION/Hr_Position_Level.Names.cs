// Names that Hr_Position_Kpi.cs read as Hr_Position_Level.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Position_Level
	{
		public static class Hr_Position_LevelTable
		{
			public const string FLD_NAME = "FLD_NAME";
			public const string FLD_NOTE = "FLD_NOTE";
		}
	}
}

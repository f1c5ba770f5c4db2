// Names that Hr_Position_Kpi.cs read as Hr_Position_Kpi_Setup_Id.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Position_Kpi_Setup_Id
	{
		public static class Hr_Position_Kpi_SetupTable
		{
			public const string FLD_NOTE = "FLD_NOTE";
		}
	}
}

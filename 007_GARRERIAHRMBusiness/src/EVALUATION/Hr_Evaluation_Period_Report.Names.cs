// Names that Hr_Position_Kpi.cs read as Hr_Evaluation_Period_Report.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Evaluation_Period_Report
	{
		public static class Hr_Evaluation_Period_ReportTable
		{
			public const string FLD_COLOR = "FLD_COLOR";
			public const string FLD_NORMAL = "FLD_NORMAL";
		}
	}
}

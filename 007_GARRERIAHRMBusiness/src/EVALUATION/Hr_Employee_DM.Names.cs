// Names that Hr_Employee_Check.cs read as Hr_Employee_DM.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Employee_DM
	{
		public const string BY_KPI_FLD = "BY_KPI_FLD";
		public const string BY_MBO_FLD = "BY_MBO_FLD";
	}
}

// Names that Hr_Position_Kpi.cs read as DbCommandContainer.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class DbCommandContainer
	{
		public static System.Data.Common.DbCommand objCommand;
	}
}

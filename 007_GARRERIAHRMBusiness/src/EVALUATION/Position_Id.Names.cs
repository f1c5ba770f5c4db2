// Names that Hr_Position_Kpi.cs read as Position_Id.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Position_Id
	{
		public static class Position_IdTable
		{
			public const string FLD_POSITION_CHUC_DANH = "FLD_POSITION_CHUC_DANH";
			public const string FLD_POSITION_ID = "FLD_POSITION_ID";
		}
	}
}

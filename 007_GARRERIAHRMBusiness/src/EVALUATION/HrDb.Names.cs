// Names that Dm_Project.cs read as HrDb.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class HrDb
	{
		public const string PID = "PID";
	}
}

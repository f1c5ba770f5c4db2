// Names that Hr_Employee_Check.cs read as Hr_Transfer_DM.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Transfer_DM
	{
		public const string TABLE_NAME = "Hr_Transfer_DM";
	}
}

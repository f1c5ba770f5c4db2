// Names that Hr_Employee_Check.cs read as Hr_Employee_Move_DM.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Employee_Move_DM
	{
		public const string TABLE_NAME = "Hr_Employee_Move_DM";
	}
}

// Names that Hr_Employee_Check.cs read as Hr_Contract_DM.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Contract_DM
	{
		public const string TABLE_NAME = "Hr_Contract_DM";
	}
}

// Names that Hr_Employee_Check.cs read as Hr_Salary_DM.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Hr_Salary_DM
	{
		public const string TABLE_NAME = "Hr_Salary_DM";
	}
}

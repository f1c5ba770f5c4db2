// Names that Dm_Mandatory_Train.cs read as Pr_DepartmentData.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class Pr_DepartmentData
	{
		public const string LoadDataOrgIDListBySql = "";
	}
}

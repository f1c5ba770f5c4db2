// Table names that Hr_Employee_Status.cs reads as HR.TableName.X beside those of HR.TableName.cs.
namespace GARRERIA.HRMBusiness.HR
{
	public static partial class TableName
	{
		public const string PR_ORGANIZATION_TABLE = "Pr_Organization";
	}
}

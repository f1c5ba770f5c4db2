// The table and column names that Job_RQ_Post.cs reads as CyroTia.Management.dm_account_group.X.
namespace CyroTia.Management
{
	internal static class dm_account_group
	{
		public const string __tableName = "dm_account_group";
		public const string column_co_cd = "co_cd";
	}
}

// Names that Job_RQ_Post.cs read as CyroTia.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class CyroTia
	{
		public static class Management
		{
			public static class dm_account_group
			{
				public const string __tableName = "dm_account_group";
				public const string column_co_cd = "column_co_cd";
			}
		}
	}
}

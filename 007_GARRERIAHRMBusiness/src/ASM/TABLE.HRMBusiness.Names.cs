// Names that As_Assets.cs read as GARRERIA.HRMBusiness.TABLE.X.
namespace GARRERIA.HRMBusiness
{
	internal static partial class TABLE
	{
		public const string AS_ASSETS = "AS_ASSETS";
		public const string Balance_Assets = "Balance_Assets";
		public const string DM_Assets_Group = "DM_Assets_Group";
		public const string DM_Pr_Organization = "DM_Pr_Organization";
		public const string DM_Warranty_Status = "DM_Warranty_Status";
		public static class Balance_AssetsFieldList
		{
			public const string Assets_No = "Assets_No";
			public const string Quantity_End = "Quantity_End";
		}
		public static class DM_Pr_OrganizationFieldList
		{
			public const string Description = "";
			public const string Id = "Id";
		}
	}
}

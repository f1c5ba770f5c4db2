// Names that Dm_Tr_Project.cs read as MyStore.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class MyStore
	{
		public const string Dm_Opes_Billable = "Dm_Opes_Billable";
		public const string MF_Contract_Type = "MF_Contract_Type";
		public const string Regulatory_Name = "Regulatory_Name";
		public const string Static_In_Project = "Static_In_Project";
	}
}

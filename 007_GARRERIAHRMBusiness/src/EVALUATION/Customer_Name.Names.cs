// Names that Dm_Project.cs read as Customer_Name.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Customer_Name
	{
		public const string ID_FIELD = "ID_FIELD";
		public const string NAME_FIELD = "NAME_FIELD";
		public const string TABLE_NAME = "Customer_Name";
	}
}

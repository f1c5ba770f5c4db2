// Names that Dm_Project.cs read as Customer_Customer.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Customer_Customer
	{
		public const string ID_FIELD = "ID_FIELD";
		public const string TABLE_NAME = "Customer_Customer";
	}
}

// Names that Hr_Uniform_Exchange.cs read as MessageBoxCollection.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class MessageBoxCollection
	{
		public const string Check_Quantity_message = "Check_Quantity_message";
		public const string Check_Quantity_message2 = "Check_Quantity_message2";
		public const string Check_Quantity_message_null = "Check_Quantity_message_null";
	}
}

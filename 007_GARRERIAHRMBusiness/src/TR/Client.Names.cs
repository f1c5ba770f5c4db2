// Names that StatementDataRow.cs read as Client.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Client
	{
		public const string Client_Name = "Client_Name";
		public const string __TableName = "Client";
	}
}

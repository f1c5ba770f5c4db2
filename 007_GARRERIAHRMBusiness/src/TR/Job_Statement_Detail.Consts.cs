// Names that StatementDataRow.cs read as Job_Statement_Detail.X.Y.
namespace GARRERIA.HRMBusiness.TR
{
	public partial class Job_Statement_Detail
	{
		public const string Client_Code_ST = "Client_Code_ST";
		public const string PROJECT_NO = "PROJECT_NO";
	}
}

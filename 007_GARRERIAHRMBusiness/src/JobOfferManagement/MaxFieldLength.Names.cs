// Names that Job_Transaction.cs read as MaxFieldLength.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class MaxFieldLength
	{
		public const string SQL_MAX_LENGTH_BIGTEXT = "";
		public const string SQL_MAX_LENGTH_NVARCHAR = "";
		public const string SQL_MAX_LENGTH_VARCHAR = "";
	}
}

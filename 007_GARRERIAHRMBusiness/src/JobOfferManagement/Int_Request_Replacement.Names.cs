// Names that Job_RQ_Post.cs read as Int_Request_Replacement.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Int_Request_Replacement
	{
		public const string column_Int_Request_Replacement_reson = "column_Int_Request_Replacement_reson";
	}
}

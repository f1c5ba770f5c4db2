// Names that Evaluation_Protocol_Detail.cs read as GARRERIAEmptyStatementResource.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GARRERIAEmptyStatementResource
	{
		public const string DM_EVALUATION_PROTOCOL_DETAIL = "DM_EVALUATION_PROTOCOL_DETAIL";
	}
}

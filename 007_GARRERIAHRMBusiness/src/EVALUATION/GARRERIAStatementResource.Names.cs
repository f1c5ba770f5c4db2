// Names that Evaluation_Protocol_Detail.cs read as GARRERIAStatementResource.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class GARRERIAStatementResource
	{
		public const string DM_EVALUATION_PROTOCOL_DETAIL = "DM_EVALUATION_PROTOCOL_DETAIL";
	}
}

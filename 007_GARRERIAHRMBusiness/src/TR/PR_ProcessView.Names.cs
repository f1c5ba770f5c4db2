// Names that Rq_Advance_Payment_Manager.cs read as PR_ProcessView.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class PR_ProcessView
	{
		public const string SP_NAME = "SP_NAME";
		public const string TABLE_NAME = "PR_ProcessView";
	}
}

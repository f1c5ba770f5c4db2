// Names that Job_Transaction.SycnMsgAndAddChecked.cs read as LifeStep.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class LifeStep
	{
		public const string LIFE_RECRUIT_STEP = "LIFE_RECRUIT_STEP";
		public const string LIFE_REQ_MGR_STEP = "LIFE_REQ_MGR_STEP";
	}
}

// Names that Hr_Training_Employee_With_Content_Tmp.cs read as Hr_Proposal_Over_Time.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class Hr_Proposal_Over_Time
	{
		public const string OVER_TIME_TYPE_ID = "OVER_TIME_TYPE_ID";
		public const string PROPOSAL_OVER_TIME_ID = "PROPOSAL_OVER_TIME_ID";
	}
}

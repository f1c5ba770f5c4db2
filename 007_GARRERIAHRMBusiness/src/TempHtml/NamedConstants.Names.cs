// Names that Rpt_Msg_Hr_Business_Travel.cs read as NamedConstants.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class NamedConstants
	{
		public const string APPROVE_KEY = "APPROVE_KEY";
		public const string CAN_NAME = "CAN_NAME";
		public const string CO_ADDRESS = "CO_ADDRESS";
		public const string CO_COMPANY_NAME = "CO_COMPANY_NAME";
		public const string DEPT_NAME = "DEPT_NAME";
		public const string PAY_ROLL_ID = "PAY_ROLL_ID";
		public const string PR_KEY = "PR_KEY";
	}
}

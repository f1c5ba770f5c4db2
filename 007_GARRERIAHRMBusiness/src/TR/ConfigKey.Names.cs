// Names that Rq_Advance_Payment_Manager.cs read as ConfigKey.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class ConfigKey
	{
		public const string Are_Rq_Advance_Payment_Config = "Are_Rq_Advance_Payment_Config";
		public const string GARRERIATools = "GARRERIATools";
		public const string HRMBusiness = "HRMBusiness";
		public const string Is_Laster_Value = "Is_Laster_Value";
		public const string Is_Organization_Config = "Is_Organization_Config";
		public const string Payment_Request_Plan_Detail_Insert = "Payment_Request_Plan_Detail_Insert";
		public const string Payment_Request_Plan_Detail_Update = "Payment_Request_Plan_Detail_Update";
		public const string Rq_Advance_Payment = "Rq_Advance_Payment";
	}
}

// Names that Hr_Employee_Kpi.cs read as ApplicationPrgConfigCollection.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class ApplicationPrgConfigCollection
	{
		public const string SERVER_SEND_EMAIL_KEY = "SERVER_SEND_EMAIL_KEY";
	}
}

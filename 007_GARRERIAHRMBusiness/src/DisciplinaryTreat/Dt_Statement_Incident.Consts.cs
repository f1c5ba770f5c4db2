// Members that Dt_Statement_Incident reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	public partial class Dt_Statement_Incident
	{
		public const string EP_SELECT = "EP_SELECT";
		public const string EP_ST_VIOLATION_CONTENT = "EP_ST_VIOLATION_CONTENT";
		public const string TN_VIOLATION_CONTENT = "TN_VIOLATION_CONTENT";
	}
}

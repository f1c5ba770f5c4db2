// Members that Hr_Accident_Report reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.JobOfferManagement.ACCIDENT
{
	public partial class Hr_Accident_Report
	{
		public const string Relationships = "Relationships";
	}
}

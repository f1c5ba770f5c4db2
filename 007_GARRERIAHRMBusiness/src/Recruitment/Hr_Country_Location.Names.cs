// Names that Hr_recruitment_request_new.cs read as Hr_Country_Location.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Country_Location
	{
		public const string TABLE_NAME = "Hr_Country_Location";
	}
}

// Names that Hr_recruitment_request_new.cs read as Hr_Work_Place.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Work_Place
	{
		public const string TABLE_NAME = "Hr_Work_Place";
		public const string WORK_PLACE_DESC = "WORK_PLACE_DESC";
		public const string WORK_PLACE_ID = "WORK_PLACE_ID";
	}
}

// Names that Hr_Recruitment_Request.cs read as Hrm_Recruitment_Request_Details.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hrm_Recruitment_Request_Details
	{
		public const string TableName = "Hrm_Recruitment_Request_Details";
		public const string _selectSql = "";
	}
}

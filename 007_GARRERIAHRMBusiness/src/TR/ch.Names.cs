// Names that Dm_Tr_Project.cs read as ch.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class ch
	{
		public const string And_Service_Line = "And_Service_Line";
		public const string Director_Id = "Director_Id";
		public const string Employee_Service_Line = "Employee_Service_Line";
		public const string End = "End";
		public const string EndStatus = "EndStatus";
		public const string Is_Approved = "Is_Approved";
		public const string Is_Project = "Is_Project";
		public const string Is_User_Is_Guide = "Is_User_Is_Guide";
		public const string Is_User_Job_Secretary = "Is_User_Job_Secretary";
		public const string Manager_Id = "Manager_Id";
		public const string NextStatus = "NextStatus";
		public const string NextStatus_ProjectALL = "NextStatus_ProjectALL";
		public const string Partner_Id = "Partner_Id";
		public const string Project = "Project";
		public const string ProjectALL = "ProjectALL";
		public const string SelectAll = "SelectAll";
		public const string Service_line_Id = "Service_line_Id";
		public const string ShortTableName = "ShortTableName";
		public const string Status = "Status";
		public const string dp_Field = "dp_Field";
	}
}

// Names that Dm_Tr_Project.cs read as ch.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class ch
	{
		public const string And_Service_Line = "And_Service_Line";
		public const string Employee_Service_Line = "Employee_Service_Line";
		public const string EndStatus = "EndStatus";
		public const string Is_User_Is_Guide = "Is_User_Is_Guide";
		public const string Is_User_Job_Secretary = "Is_User_Job_Secretary";
		public const string NextStatus = "NextStatus";
		public const string Project = "Project";
		public const string ShortTableName = "ShortTableName";
		public const string Status = "Status";
		public const string dp_Field = "dp_Field";
	}
}

// Names that Ofm_Meeting_Schedule_Participants.cs, Ofm_Meeting_Schedule_View.cs read as DatabaseObjects.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class DatabaseObjects
	{
		public static class Columns
		{
			public const string DepartmentName = "DepartmentName";
			public const string EmployeeName = "EmployeeName";
			public const string EmployeePicFileName = "EmployeePicFileName";
			public const string EndHour = "EndHour";
			public const string EndMin = "EndMin";
			public const string ID = "ID";
			public const string MtgDate = "MtgDate";
			public const string OfmMtgScdID = "OfmMtgScdID";
			public const string OrganizationID = "OrganizationID";
			public const string PngDesignation = "PngDesignation";
			public const string Remarks = "Remarks";
			public const string SectionName = "SectionName";
			public const string StartHour = "StartHour";
			public const string StartMin = "StartMin";
			public const string Title = "Title";
		}
		public static class Tables
		{
			public const string Emp_Primary_View = "Emp_Primary_View";
			public const string OG_Organization_Info = "OG_Organization_Info";
			public const string Ofm_Meeting_Schedule_Participants = "Ofm_Meeting_Schedule_Participants";
			public const string Ofm_Meeting_Schedule_View = "Ofm_Meeting_Schedule_View";
		}
	}
}

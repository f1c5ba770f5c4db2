// Names that Rpt_MELTETIX_Book_Rooms.cs read as SystemVariable.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SystemVariable
	{
		public const string F_CompanyName = "F_CompanyName";
		public const string F_Department_Name = "F_Department_Name";
		public const string F_GroupName = "F_GroupName";
		public const string F_Room_Name = "F_Room_Name";
		public const string MELTETIX_Id = "MELTETIX_Id";
	}
}

// Names that Hr_Rec_Job_Description.cs, Hr_Rec_Job_Description_Detail.cs read as MaHr.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class MaHr
	{
		public const string DmpViewEmployeeEasy = "DmpViewEmployeeEasy";
		public const string TableEmptyHr_Rec_Job_Description = "";
		public const string TableEmptyHr_Rec_Job_Description_Detail = "";
		public const string TablePr_Hr_Route_Type_Cols = "TablePr_Hr_Route_Type_Cols";
	}
}

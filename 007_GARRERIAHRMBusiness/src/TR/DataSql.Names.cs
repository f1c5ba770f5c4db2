// Names that Job_Planning.cs read as DataSql.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class DataSql
	{
		public const string Job_Planning_Filter_End = "Job_Planning_Filter_End";
		public const string Job_Planning_Level_Filter = "Job_Planning_Level_Filter";
		public const string Job_Planning_Node_Filter = "Job_Planning_Node_Filter";
		public const string Job_Planning_Phase_Filter = "Job_Planning_Phase_Filter";
		public const string Job_Planning_Project_Filter = "Job_Planning_Project_Filter";
		public const string Level_Item_Fields = "Level_Item_Fields";
		public const string Project_Fields = "Project_Fields";
		public const string Work_Plan_Default_Date_Filter = "Work_Plan_Default_Date_Filter";
		public const string Work_Plan_Fields = "Work_Plan_Fields";
		public const string Work_Plan_Level_Filter = "Work_Plan_Level_Filter";
		public const string Work_Plan_OrderBy = "Work_Plan_OrderBy";
		public const string Work_Plan_Service_Line_Filter = "Work_Plan_Service_Line_Filter";
		public const string Work_Plan_Start_Date_Filter = "Work_Plan_Start_Date_Filter";
	}
}

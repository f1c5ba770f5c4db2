// Names that Evaluation_MBO.cs read as TableNameConstant.X.
namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
	internal static partial class TableNameConstant
	{
		public const string Branch_Id = "Branch_Id";
		public const string Company_Id = "Company_Id";
		public const string Create_By = "Create_By";
		public const string Create_Date = "Create_Date";
		public const string Curr_Date = "Curr_Date";
		public const string Curr_Step = "Curr_Step";
		public const string Employee_Id = "Employee_Id";
		public const string Evaluation_Period_Id = "Evaluation_Period_Id";
		public const string IsActive = "IsActive";
		public const string Ishidden = "Ishidden";
		public const string Job_Execution_Status = "Job_Execution_Status";
		public const string Job_Title_Id = "Job_Title_Id";
		public const string Job_Tran_Id = "Job_Tran_Id";
		public const string LevelStepName = "LevelStepName";
		public const string Modified_By = "Modified_By";
		public const string Modified_Date = "Modified_Date";
		public const string Org_Unit_Id = "Org_Unit_Id";
		public const string Org_Unit_Tree_Path = "Org_Unit_Tree_Path";
		public const string Perspective_Description = "";
		public const string Perspective_Rate01_Description = "";
		public const string Perspective_Rate01_Value = "Perspective_Rate01_Value";
		public const string Perspective_Rate02_Description = "";
		public const string Perspective_Rate02_Value = "Perspective_Rate02_Value";
		public const string Perspective_Rate03_Description = "";
		public const string Perspective_Rate03_Value = "Perspective_Rate03_Value";
		public const string Perspective_Rate04_Description = "";
		public const string Perspective_Rate04_Value = "Perspective_Rate04_Value";
		public const string Perspective_Value = "Perspective_Value";
		public const string Perspective_Weight = "Perspective_Weight";
		public const string PrKey = "PrKey";
		public const string Step_Bottom = "Step_Bottom";
		public const string Step_Bottom_Name = "Step_Bottom_Name";
		public const string Step_Top = "Step_Top";
		public const string Step_Top_Name = "Step_Top_Name";
		public const string TableName = "TableNameConstant";
		public const string Task_Id = "Task_Id";
		public const string Type_Data = "Type_Data";
		public const string Type_Form = "Type_Form";
		public const string View01 = "View01";
		public const string View02 = "View02";
		public const string View03 = "View03";
		public const string View04 = "View04";
	}
}

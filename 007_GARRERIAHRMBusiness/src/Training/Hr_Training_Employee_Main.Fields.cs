namespace GARRERIA.HRMBusiness.Training
{
	public partial class Hr_Training_Employee_Main
	{
		/// <summary>The column and parameter names this class reads as FieldManager.X.</summary>
		internal static class FieldManager
		{
			public const string Code = "Code";
			public const string Content_Id = "Content_Id";
			public const string Course_Date_End = "Course_Date_End";
			public const string Course_Tran_No = "Course_Tran_No";
			public const string Employee_Id = "Employee_Id";
			public const string Join_Date = "Join_Date";
			public const string Line_Manager_Id = "Line_Manager_Id";
			public const string Position_ID = "Position_ID";
			public const string Schedule = "Schedule";
			public const string Select = "Select";
			public const string Sex = "Sex";
			public const string Training_Source = "Training_Source";
			public const string Tran_Day_End = "Tran_Day_End";
			public const string Tran_Day_Start = "Tran_Day_Start";
			public const string Tran_No_Position = "Tran_No_Position";
			public const string gender = "gender";
			public const string level_training_employee = "level_training_employee";
			public const string middle_result = "middle_result";
			public const string name = "name";
			public const string ngay_dang_ki = "ngay_dang_ki";
			public const string result_with_content = "result_with_content";
			public const string status = "status";
		}
	}
}

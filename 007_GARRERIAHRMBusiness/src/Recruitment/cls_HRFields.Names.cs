// Names that Hr_Training_Employee_Sm_Recommend_ImportEx.cs read as cls_HRFields.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class cls_HRFields
	{
		public const string Course_Name_S = "Course_Name_S";
		public const string EffectiveDate_D = "EffectiveDate_D";
		public const string EmployeeCode_S = "EmployeeCode_S";
		public const string EmployeeName_S = "EmployeeName_S";
		public const string Multi_Organization = "Multi_Organization";
		public const string Note_S = "Note_S";
		public const string Number_s = "Number_s";
		public const string OrderStatus_N = "OrderStatus_N";
		public const string Status_S = "Status_S";
		public const string Training_CourseID_S = "Training_CourseID_S";
		public const string Training_PlanID_S = "Training_PlanID_S";
		public const string Training_Type_S = "Training_Type_S";
		public const string Type_I = "Type_I";
		public const string Year_S = "Year_S";
	}
}

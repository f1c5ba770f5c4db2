// Members that Evaluation_Plan_Ins_Emp reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Evaluation_Plan_Ins_Emp
	{
		public const string FK_EVAL_SELF_ASSESSMENT_ID = "FK_EVAL_SELF_ASSESSMENT_ID";
		public const int HIDDENCOLUMN = 0;
		public const string NONE_FILTER_COMMAND = "";
		public const string PKDM_Department_Id = "PKDM_Department_Id";
		public const string PKDM_Evaluation_Plan_Ins_Emp_Id = "PKDM_Evaluation_Plan_Ins_Emp_Id";
		public const string PKDM_Evaluation_Plan_Ins_Id = "PKDM_Evaluation_Plan_Ins_Id";
		public const string PKDM_Staff_Id = "PKDM_Staff_Id";
		public const string PK_DM_Emp_Cat_ID = "PK_DM_Emp_Cat_ID";
		public const string PK_DM_Emp_Cat_Name = "PK_DM_Emp_Cat_Name";
		public const string PK_DM_Position_Id = "PK_DM_Position_Id";
		public const string PK_DM_Position_Name = "PK_DM_Position_Name";
		public const string PK_DM_Staff_Name = "PK_DM_Staff_Name";
		public const string PK_DM_Type_Employee_Id = "PK_DM_Type_Employee_Id";
		public const string PK_DM_Type_Employee_Name = "PK_DM_Type_Employee_Name";
		public const string PK_DM_Workforce_Id = "PK_DM_Workforce_Id";
		public const string PK_DM_Workforce_Name = "PK_DM_Workforce_Name";
		public const string PK_Org_Chart_Name = "PK_Org_Chart_Name";
		public const string REMARK = "REMARK";
		public const string STATUS = "STATUS";
		public const string VIEW_ORG_CHART_NAME = "VIEW_ORG_CHART_NAME";
		public const string TABLE_NAME = "Evaluation_Plan_Ins_Emp";
	}
}

// Names that Dm_Question_Class.cs read as SrcGarreriaDatasetConst.X.
namespace GARRERIA.HRMBusiness.Question
{
	internal static partial class SrcGarreriaDatasetConst
	{
		public const string COL_ID = "COL_ID";
		public const string DEPARTMENT_INFO_NAME = "DEPARTMENT_INFO_NAME";
		public const string DM_DEPARTMENT_FUNCTION = "DM_DEPARTMENT_FUNCTION";
		public const string DM_EMPLOYEE = "DM_EMPLOYEE";
		public const string DM_QUESTION = "DM_QUESTION";
		public const string fEmployeeID = "fEmployeeID";
		public const string fEmployeeName = "fEmployeeName";
		public const string fGroupQuestion = "fGroupQuestion";
		public const string fNameEn = "fNameEn";
		public const string fNameJp = "fNameJp";
		public const string fNameVn = "fNameVn";
		public const string fTypeQuestion = "fTypeQuestion";
	}
}

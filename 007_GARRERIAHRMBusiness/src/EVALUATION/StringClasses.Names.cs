// Names that Hr_EmployeeContract_EvaluationNew.SendMailSync.cs read as StringClasses.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class StringClasses
	{
		public const string EMAIL_COMPANY = "EMAIL_COMPANY";
		public const string ENDROW = "ENDROW";
		public const string EmployeeContractID = "EmployeeContractID";
		public const string Next_User_Id = "Next_User_Id";
		public const string NoneAccent = "NoneAccent";
		public const string PERMIT_CODE = "PERMIT_CODE";
		public const string ReAuto_List_Permit_Code = "ReAuto_List_Permit_Code";
		public const string SYSUSERID = "SYSUSERID";
		public const string USER = "USER";
	}
}

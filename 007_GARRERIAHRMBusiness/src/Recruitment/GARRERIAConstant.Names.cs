// Names that Hr_Candidates_Document_Detail.cs, Hr_Candidates_Info_New.LoadDataByOrg.cs, Hr_Candidates_Info_New_Temp.IdentityAndRowChecks.cs read as GARRERIAConstant.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class GARRERIAConstant
	{
		public const string ALLOW_DUPLICATE_TRANNO = "ALLOW_DUPLICATE_TRANNO";
		public const string AUTO_GENERATING_TRANNO = "AUTO_GENERATING_TRANNO";
		public const int CONS_StringHalfMax = 0;
		public const string CONS_Zero = "CONS_Zero";
		public const string FIELD_CUS_ID = "FIELD_CUS_ID";
		public const string FIELD_Candidates_ID = "FIELD_Candidates_ID";
		public const string FIELD_CheckDataRowsOnClient_BoolVar = "FIELD_CheckDataRowsOnClient_BoolVar";
		public const string FIELD_EMPL_ID = "FIELD_EMPL_ID";
		public const string FIELD_IDENTITY_NO = "FIELD_IDENTITY_NO";
		public const string FIELD_Status = "FIELD_Status";
		public const string Input_Lable_Code = "Input_Lable_Code";
		public const string MarkFilter_PARAM = "MarkFilter_PARAM";
		public const string Organization_Filter = "Organization_Filter";
		public const string Organization_Table = "Organization_Table";
		public const string Organization_Table_Alias = "Organization_Table_Alias";
		public const string RU2_Status_Accepted = "RU2_Status_Accepted";
		public const string RU2_Status_New = "RU2_Status_New";
		public const string RU2_Status_Not_Accepted = "RU2_Status_Not_Accepted";
		public const string RW_IsNew = "RW_IsNew";
		public const string RW_Sortby = "RW_Sortby";
		public const string R_Candidates_Status_Prefix = "R_Candidates_Status_Prefix";
		public const string R_Case_End_IsNew = "R_Case_End_IsNew";
		public const string R_Case_End_Rec_Status = "R_Case_End_Rec_Status";
		public const string R_Case_IsNew = "R_Case_IsNew";
		public const string R_Case_Position = "R_Case_Position";
		public const string R_Case_Rec_Status = "R_Case_Rec_Status";
		public const string R_Case_Rec_Status_By_Id = "R_Case_Rec_Status_By_Id";
		public const string R_Case_Then = "R_Case_Then";
		public const string R_Case_Then_Rec_Status = "R_Case_Then_Rec_Status";
		public const string R_Case_When_IsNew = "R_Case_When_IsNew";
		public const string R_Case_When_Position = "R_Case_When_Position";
		public const string R_Case_When_Rec_Status = "R_Case_When_Rec_Status";
		public const string R_Case_When_Status = "R_Case_When_Status";
		public const string R_IsNew = "R_IsNew";
		public const string R_Sel_Hr_Candidates_Info = "R_Sel_Hr_Candidates_Info";
		public const string R_Sel_Hr_Candidates_Info_2 = "R_Sel_Hr_Candidates_Info_2";
		public const string R_Sel_Hr_Candidates_Info_3 = "R_Sel_Hr_Candidates_Info_3";
		public const string R_Sel_Hr_Candidates_Info_By_Id = "R_Sel_Hr_Candidates_Info_By_Id";
		public const string R_Sel_Hr_Candidates_Info_Org = "R_Sel_Hr_Candidates_Info_Org";
		public const string R_Sortby = "R_Sortby";
		public const string T105930 = "";
		public const string T1211252 = "";
		public const string T1211275 = "";
		public const string T1211290 = "";
		public const string T1211321 = "";
		public const string T1211352 = "";
		public const string T1211375 = "";
		public const string T1211398 = "";
		public const string T1211443 = "";
		public const string T1211755 = "";
		public const string T1211796 = "";
		public const string T1212112 = "";
		public const string T1212344 = "";
		public const string T1212367 = "";
		public const string T1212394 = "";
		public const string T1212425 = "";
		public const string T1212520 = "";
		public const string T1214914 = "";
		public const string T1214957 = "";
		public const string T1214984 = "";
		public const string T1215021 = "";
		public const string T1217887 = "";
		public const string T1217984 = "";
		public const string T12311 = "";
		public const string T13907 = "";
		public const string T32115 = "";
		public const string T32194 = "";
		public const string T334419 = "";
		public const string T36984 = "";
		public const string T440027 = "";
		public const string T500906 = "";
		public const string T5553 = "";
		public const string T71643 = "";
		public const string T7285 = "";
		public const string VAR_error_SQL = "";
		public const string VIEW_TableTemp = "VIEW_TableTemp";
		public const string WAGEONE_CONFIG = "WAGEONE_CONFIG";
		public static class DbVars
		{
			public const string DbHRM = "DbHRM";
		}
		public static class SQLStatement
		{
			public const string HRM_INS_Hr_Candidates_Master_InsertToMainTable_SP = "";
			public const string RES_GetData = "";
			public const string SEL_Hr_BatchInfo_Summary_GetData = "";
			public const string SEL_Hr_Candidates_Check_Candidates_ID = "";
			public const string SEL_Hr_Candidates_Check_IDENTITY_NO = "";
			public const string SEL_Hr_Candidates_GetData_By_Candidates_ID = "";
			public const string SEL_Hr_Employees_GetData = "";
			public const string SEL_Hr_Employees_GetData_By_Employee_ID_And_IDENTITY_NO = "";
			public const string SEL_Hr_Employees_GetData_By_IDENTITY_NO = "";
		}
	}
}

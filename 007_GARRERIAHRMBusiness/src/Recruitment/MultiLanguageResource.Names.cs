// Names that Hr_Recruitment_Round.RoundRulesAndRestore.cs read as MultiLanguageResource.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class MultiLanguageResource
	{
		public const bool Bool_Round_CheckRoundOrder_FalseResult = false;
		public const bool Bool_Round_CheckRoundOrder_Result = false;
		public const bool Bool_Round_UpdateChanges_CheckRoundOrder = false;
		public const int Int_Round_CheckBusinessRules_Increment = 0;
		public const int Int_Round_CheckBusinessRules_RoleID = 0;
		public const int Int_Round_CheckBusinessRules_RowIndex = 0;
		public const int Int_Round_CheckRoundOrder_CurrentOrder = 0;
		public const int Int_Round_LastRound_Order = 0;
		public const int Int_Round_LastRound_RowIndex = 0;
		public const int Int_Round_RestoreRound_OutputParamSize = 0;
		public const int Int_Round_UpdateChanges_Increment = 0;
		public const int Int_Round_UpdateChanges_LastRow = 0;
		public const int Int_Round_UpdateChanges_RoleID = 0;
		public const int Int_Round_UpdateChanges_RstTrue = 0;
		public const string Str_Round_CheckBusinessRules_ChangeID = "Str_Round_CheckBusinessRules_ChangeID";
		public const string Str_Round_CheckBusinessRules_ChangeTime = "Str_Round_CheckBusinessRules_ChangeTime";
		public const string Str_Round_CheckBusinessRules_ChangeWorkstation = "Str_Round_CheckBusinessRules_ChangeWorkstation";
		public const string Str_Round_CheckBusinessRules_Message_1 = "Str_Round_CheckBusinessRules_Message_1";
		public const string Str_Round_CheckBusinessRules_Message_2 = "Str_Round_CheckBusinessRules_Message_2";
		public const string Str_Round_CheckBusinessRules_RoleID = "Str_Round_CheckBusinessRules_RoleID";
		public const string Str_Round_CheckBusinessRules_RoundEvaluation = "Str_Round_CheckBusinessRules_RoundEvaluation";
		public const string Str_Round_CheckBusinessRules_Round_Date = "Str_Round_CheckBusinessRules_Round_Date";
		public const string Str_Round_CheckBusinessRules_Round_ID = "Str_Round_CheckBusinessRules_Round_ID";
		public const string Str_Round_CheckRoundOrder_ColumnID = "Str_Round_CheckRoundOrder_ColumnID";
		public const string Str_Round_CheckRoundOrder_ColumnIDSuffix = "Str_Round_CheckRoundOrder_ColumnIDSuffix";
		public const string Str_Round_CheckRoundOrder_MultiTableName = "Str_Round_CheckRoundOrder_MultiTableName";
		public const string Str_Round_CheckRoundOrder_OrderColumn = "Str_Round_CheckRoundOrder_OrderColumn";
		public const string Str_Round_CheckRoundOrder_RoundIDColumn = "Str_Round_CheckRoundOrder_RoundIDColumn";
		public const string Str_Round_CheckRoundOrder_TableName = "Str_Round_CheckRoundOrder_TableName";
		public const string Str_Round_GetChanges_DataTableName = "Str_Round_GetChanges_DataTableName";
		public const string Str_Round_GetChanges_Sql = "";
		public const string Str_Round_LastRound_Desc = "Str_Round_LastRound_Desc";
		public const string Str_Round_LastRound_ID = "Str_Round_LastRound_ID";
		public const string Str_Round_LastRound_ParentID = "Str_Round_LastRound_ParentID";
		public const string Str_Round_LastRound_Type = "Str_Round_LastRound_Type";
		public const string Str_Round_LastRound_XSort = "Str_Round_LastRound_XSort";
		public const string Str_Round_LoadRoundAll = "Str_Round_LoadRoundAll";
		public const string Str_Round_RestoreRound_CandidateIdParam = "Str_Round_RestoreRound_CandidateIdParam";
		public const string Str_Round_RestoreRound_CandidateRoundKeyParam = "Str_Round_RestoreRound_CandidateRoundKeyParam";
		public const string Str_Round_RestoreRound_CurrentRoundIdParam = "Str_Round_RestoreRound_CurrentRoundIdParam";
		public const string Str_Round_RestoreRound_ErrorMessage = "Str_Round_RestoreRound_ErrorMessage";
		public const string Str_Round_RestoreRound_FailRecruitmentStatusParam = "Str_Round_RestoreRound_FailRecruitmentStatusParam";
		public const string Str_Round_RestoreRound_IsEmployeeStatusParam = "Str_Round_RestoreRound_IsEmployeeStatusParam";
		public const string Str_Round_RestoreRound_JoiningStatusParam = "Str_Round_RestoreRound_JoiningStatusParam";
		public const string Str_Round_RestoreRound_LastRound_ID = "Str_Round_RestoreRound_LastRound_ID";
		public const string Str_Round_RestoreRound_NewJoinStatus = "Str_Round_RestoreRound_NewJoinStatus";
		public const string Str_Round_RestoreRound_NewRoundIdParam = "Str_Round_RestoreRound_NewRoundIdParam";
		public const string Str_Round_RestoreRound_OutputParam = "Str_Round_RestoreRound_OutputParam";
		public const string Str_Round_RestoreRound_OutputParamKey = "Str_Round_RestoreRound_OutputParamKey";
		public const string Str_Round_RestoreRound_SP_NAME = "Str_Round_RestoreRound_SP_NAME";
		public const string Str_Round_RestoreRound_WaitingEvaluation = "Str_Round_RestoreRound_WaitingEvaluation";
		public const string Str_Round_UpdateChanges_ChangeID = "Str_Round_UpdateChanges_ChangeID";
		public const string Str_Round_UpdateChanges_ChangeTime = "Str_Round_UpdateChanges_ChangeTime";
		public const string Str_Round_UpdateChanges_ChangeWorkstation = "Str_Round_UpdateChanges_ChangeWorkstation";
		public const string Str_Round_UpdateChanges_IsModified = "Str_Round_UpdateChanges_IsModified";
		public const string Str_Round_UpdateChanges_Message_1 = "Str_Round_UpdateChanges_Message_1";
		public const string Str_Round_UpdateChanges_Message_2 = "Str_Round_UpdateChanges_Message_2";
		public const string Str_Round_UpdateChanges_Message_4 = "Str_Round_UpdateChanges_Message_4";
		public const string Str_Round_UpdateChanges_NewRoundID = "Str_Round_UpdateChanges_NewRoundID";
		public const string Str_Round_UpdateChanges_NextRound = "Str_Round_UpdateChanges_NextRound";
		public const string Str_Round_UpdateChanges_RoleID = "Str_Round_UpdateChanges_RoleID";
		public const string Str_Round_UpdateChanges_RoundDate = "Str_Round_UpdateChanges_RoundDate";
		public const string Str_Round_UpdateChanges_RoundEval = "Str_Round_UpdateChanges_RoundEval";
		public const string Str_Round_UpdateChanges_RoundID = "Str_Round_UpdateChanges_RoundID";
	}
}

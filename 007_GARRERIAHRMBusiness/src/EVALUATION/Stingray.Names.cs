// Names that Hr_Employee_Kpi_Detail.cs read as Stingray.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Stingray
	{
		public static class EVALUATION
		{
			public static class Hr_Employee_Kpi_Detail
			{
				public const string Approved_By = "Approved_By";
				public const string Check_By = "Check_By";
				public const string Create_By = "Create_By";
				public const string Create_Date = "Create_Date";
				public const string Detail_ID = "Detail_ID";
				public const string Employee_ID = "Employee_ID";
				public const string ExcludedFieldList = "ExcludedFieldList";
				public const string Hr_Evaluation_RMID = "Hr_Evaluation_RMID";
				public const string Modify_Date = "Modify_Date";
				public const string Pass_Kpi = "Pass_Kpi";
				public const string Port_Code = "Port_Code";
				public const string Pr_Org_Detail_ID = "Pr_Org_Detail_ID";
				public const string Running_Num = "Running_Num";
				public const string Supporter_ID = "Supporter_ID";
				public const string TableName = "Hr_Employee_Kpi_Detail";
				public const string Target_Num = "Target_Num";
				public const string Unit_Code = "Unit_Code";
				public const string Used_Status = "Used_Status";
				public const string Yori = "Yori";
			}
			public static class Hr_Kpi_Rank
			{
				public const string RANK_TYPE = "RANK_TYPE";
				public const string TITLE = "TITLE";
				public const string TableName = "Hr_Kpi_Rank";
				public const string WINNER_NUM = "WINNER_NUM";
			}
			public static class Hr_Kpi_Rank_B
			{
				public const string TableName = "Hr_Kpi_Rank_B";
			}
		}
	}
}

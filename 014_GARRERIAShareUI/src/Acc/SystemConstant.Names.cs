// System-variable ids (SystemConstant.X), column names (Job_Fields.X, Jobtable_Summary_Fields.X) and
// table/column names (Dm_Jobtype.X, Currency.X) that the job lists and the item editor read; each
// constant is the name it stands for.
namespace GARRERIA.ShareUI.Acc
{
	internal static class SystemConstant
	{
		public const string CodeVatRateDefault = "CodeVatRateDefault";
		public const string Dm_Jobedit_grid_showtextfooter = "Dm_Jobedit_grid_showtextfooter";
		public const string Dm_Jobeditgrid_codename_editable = "Dm_Jobeditgrid_codename_editable";
		public const string Dm_Jobeditgrid_codename_sumary = "Dm_Jobeditgrid_codename_sumary";
		public const string Dm_Jobeditgrid_description_editable = "Dm_Jobeditgrid_description_editable";
		public const string Dm_Jobeditgrid_description_sumary = "Dm_Jobeditgrid_description_sumary";
		public const string Dm_Jobeditgrid_job_code_editable = "Dm_Jobeditgrid_job_code_editable";
		public const string Dm_Jobeditgrid_job_code_sumary = "Dm_Jobeditgrid_job_code_sumary";
		public const string Dm_Jobeditgrid_job_exchangerate_decimaldigits = "Dm_Jobeditgrid_job_exchangerate_decimaldigits";
		public const string Dm_Jobeditgrid_job_group_editable = "Dm_Jobeditgrid_job_group_editable";
		public const string Dm_Jobeditgrid_job_group_sumary = "Dm_Jobeditgrid_job_group_sumary";
		public const string Dm_Jobeditgrid_job_name_editable = "Dm_Jobeditgrid_job_name_editable";
		public const string Dm_Jobeditgrid_job_name_sumary = "Dm_Jobeditgrid_job_name_sumary";
		public const string Dm_Jobeditgrid_total_amount_decimaldigits = "Dm_Jobeditgrid_total_amount_decimaldigits";
		public const string Dm_Jobeditlist_grid_showtextfooter = "Dm_Jobeditlist_grid_showtextfooter";
		public const string Dm_Jobeditlist_selecttop = "Dm_Jobeditlist_selecttop";
		public const string Dm_Joblist_codename_editable = "Dm_Joblist_codename_editable";
		public const string Dm_Joblist_codename_sumary = "Dm_Joblist_codename_sumary";
		public const string Dm_Joblist_cost_price_editable = "Dm_Joblist_cost_price_editable";
		public const string Dm_Joblist_cost_price_summary = "Dm_Joblist_cost_price_summary";
		public const string Dm_Joblist_description_editable = "Dm_Joblist_description_editable";
		public const string Dm_Joblist_description_sumary = "Dm_Joblist_description_sumary";
		public const string Dm_Joblist_enablemultirow = "Dm_Joblist_enablemultirow";
		public const string Dm_Joblist_evaluation_editable = "Dm_Joblist_evaluation_editable";
		public const string Dm_Joblist_evaluation_summary = "Dm_Joblist_evaluation_summary";
		public const string Dm_Joblist_iscombo_job_currency_id = "Dm_Joblist_iscombo_job_currency_id";
		public const string Dm_Joblist_iscombo_job_customer_id = "Dm_Joblist_iscombo_job_customer_id";
		public const string Dm_Joblist_iscombo_job_dm_jobtype_id = "Dm_Joblist_iscombo_job_dm_jobtype_id";
		public const string Dm_Joblist_job_exchangerate_decimaldigits = "Dm_Joblist_job_exchangerate_decimaldigits";
		public const string Dm_Joblist_job_group_editable = "Dm_Joblist_job_group_editable";
		public const string Dm_Joblist_job_group_sumary = "Dm_Joblist_job_group_sumary";
		public const string Dm_Joblist_job_name_editable = "Dm_Joblist_job_name_editable";
		public const string Dm_Joblist_job_name_sumary = "Dm_Joblist_job_name_sumary";
		public const string Dm_Joblist_selecttop = "Dm_Joblist_selecttop";
		public const string Dm_Joblist_total_amount_decimaldigits = "Dm_Joblist_total_amount_decimaldigits";
		public const string Jobtable_Summary_edit_job_estimate_outcome_income_editable = "Jobtable_Summary_edit_job_estimate_outcome_income_editable";
		public const string Jobtable_Summary_edit_job_estimate_outcome_income_summary = "Jobtable_Summary_edit_job_estimate_outcome_income_summary";
		public const string KeyAutoGenImageItem = "KeyAutoGenImageItem";
	}

	internal static class Job_Fields
	{
		public const string ACTIVE = "ACTIVE";
		public const string COST_PRICE = "COST_PRICE";
		public const string DESCRIPTION = "DESCRIPTION";
		public const string EVALUATION = "EVALUATION";
		public const string IS_HIDE = "IS_HIDE";
		public const string IS_PAUSE = "IS_PAUSE";
		public const string JOB_CODE = "JOB_CODE";
		public const string JOB_CURRENCY_ID = "JOB_CURRENCY_ID";
		public const string JOB_CUSTOMER_ID = "JOB_CUSTOMER_ID";
		public const string JOB_DM_JOBTYPE_ID = "JOB_DM_JOBTYPE_ID";
		public const string JOB_EXCHANGE_RATE = "JOB_EXCHANGE_RATE";
		public const string JOB_GROUP = "JOB_GROUP";
		public const string JOB_NAME = "JOB_NAME";
		public const string Job_CODE_NAME = "Job_CODE_NAME";
		public const string TOTAL_AMOUNT = "TOTAL_AMOUNT";
	}

	internal static class Jobtable_Summary_Fields
	{
		public const string IsDefault = "IsDefault";
		public const string Job_Estimate_Outcome_Income = "Job_Estimate_Outcome_Income";
	}

	internal static class Dm_Jobtype
	{
		public const string DM_JOBTYPE_NAME = "DM_JOBTYPE_NAME";
		public const string TABLE_NAME = "DM_JOBTYPE";
	}

	internal static class Currency
	{
		public const string CURRENCYNAME = "CURRENCYNAME";
		public const string TABLE_NAME = "DM_CURRENCY";
	}
}

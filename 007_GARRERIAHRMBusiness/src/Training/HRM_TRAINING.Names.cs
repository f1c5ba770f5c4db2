// Names that Hr_Training_Employee.cs read as HRM_TRAINING.X.
namespace GARRERIA.HRMBusiness.Training
{
	internal static partial class HRM_TRAINING
	{
		public static class EMPLOYEE_TRAINING
		{
			public const string APPRAISE_SATIFIED = "APPRAISE_SATIFIED";
			public const string BAD = "BAD";
			public const string CHALLENGE = "CHALLENGE";
			public const string DESCRIPTIONS = "";
			public const string DESIRE = "DESIRE";
			public const string EMPLOYEE_ID = "EMPLOYEE_ID";
			public const string F = "F";
			public const string FOLLOW_COMMITMENT = "FOLLOW_COMMITMENT";
			public const string GOOD = "GOOD";
			public const string IMPROVEMENT_REQUEST = "IMPROVEMENT_REQUEST";
			public const string KNOWL = "KNOWL";
			public const string MODULE_END_SCORE = "MODULE_END_SCORE";
			public const string PERFORM_INCREASE = "PERFORM_INCREASE";
			public const string PLAN_APPLY = "PLAN_APPLY";
			public const string RECOMMENT_LEDEL = "RECOMMENT_LEDEL";
			public const string RECOMMENT_OUTSIDE = "RECOMMENT_OUTSIDE";
			public const string REMARK = "REMARK";
			public const string RESULT_APPLY = "RESULT_APPLY";
			public const string SKILL = "SKILL";
			public const string START_DATE = "START_DATE";
			public const string T = "T";
			public const string TRAINING_SOURCE_TYPE = "TRAINING_SOURCE_TYPE";
			public const string TRAIN_COURSE_CODE = "TRAIN_COURSE_CODE";
			public const string TRA_NO_TRAINING_COURSE = "TRA_NO_TRAINING_COURSE";
			public const string TYPE = "TYPE";
			public const string TYPE_HOT_COLD = "TYPE_HOT_COLD";
		}
	}
}

// Names that Hr_Emp_Kpi_New.LoadEmptyData.cs read as Emp_Kpi_Log_New.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Emp_Kpi_Log_New
	{
		public const string EVALUATION_COLOR = "EVALUATION_COLOR";
		public const string EVALUATION_COLOR_SUDDEN = "EVALUATION_COLOR_SUDDEN";
		public const string EVALUATION_COLOR_TOPIC = "EVALUATION_COLOR_TOPIC";
		public const string EVALUATION_TYPE = "EVALUATION_TYPE";
		public const string EVALUATION_TYPE_NAME = "EVALUATION_TYPE_NAME";
		public const string EVALUATION_TYPE_NAME_SUDDEN = "EVALUATION_TYPE_NAME_SUDDEN";
		public const string EVALUATION_TYPE_NAME_TOPIC = "EVALUATION_TYPE_NAME_TOPIC";
		public const string EVALUATION_TYPE_SUDDEN = "EVALUATION_TYPE_SUDDEN";
		public const string EVALUATION_TYPE_TOPIC = "EVALUATION_TYPE_TOPIC";
		public const string IS_ACTIVED = "IS_ACTIVED";
		public const string REC_STATUS = "REC_STATUS";
		public const string REC_STATUS_APRROVED = "REC_STATUS_APRROVED";
		public const string REC_STATUS_CONTRACT = "REC_STATUS_CONTRACT";
		public const string REC_STATUS_FAIL = "REC_STATUS_FAIL";
		public const string REC_STATUS_INTERVIEW = "REC_STATUS_INTERVIEW";
		public const string REC_STATUS_JOIN = "REC_STATUS_JOIN";
		public const string REC_STATUS_JOINED = "REC_STATUS_JOINED";
		public const string REC_STATUS_NAME = "REC_STATUS_NAME";
		public const string REC_STATUS_NAME_APRROVED = "REC_STATUS_NAME_APRROVED";
		public const string REC_STATUS_NAME_CONTRACT = "REC_STATUS_NAME_CONTRACT";
		public const string REC_STATUS_NAME_FAIL = "REC_STATUS_NAME_FAIL";
		public const string REC_STATUS_NAME_INTERVIEW = "REC_STATUS_NAME_INTERVIEW";
		public const string REC_STATUS_NAME_JOIN = "REC_STATUS_NAME_JOIN";
		public const string REC_STATUS_NAME_JOINED = "REC_STATUS_NAME_JOINED";
		public const string REC_STATUS_NAME_NEW = "REC_STATUS_NAME_NEW";
		public const string REC_STATUS_NAME_NOT = "REC_STATUS_NAME_NOT";
		public const string REC_STATUS_NAME_OFFICIAL = "REC_STATUS_NAME_OFFICIAL";
		public const string REC_STATUS_NAME_OFFICIALY = "REC_STATUS_NAME_OFFICIALY";
		public const string REC_STATUS_NAME_QUANTITYSET = "REC_STATUS_NAME_QUANTITYSET";
		public const string REC_STATUS_NAME_WAITING = "REC_STATUS_NAME_WAITING";
		public const string REC_STATUS_NAME_WORK = "REC_STATUS_NAME_WORK";
		public const string REC_STATUS_NEW = "REC_STATUS_NEW";
		public const string REC_STATUS_NOT = "REC_STATUS_NOT";
		public const string REC_STATUS_OFFICIAL = "REC_STATUS_OFFICIAL";
		public const string REC_STATUS_OFFICIALY = "REC_STATUS_OFFICIALY";
		public const string REC_STATUS_QUANTITYSET = "REC_STATUS_QUANTITYSET";
		public const string REC_STATUS_WAITING = "REC_STATUS_WAITING";
		public const string REC_STATUS_WORK = "REC_STATUS_WORK";
		public const string STATUS_NAME = "STATUS_NAME";
		public const string STATUS_NAME_APRROVED = "STATUS_NAME_APRROVED";
		public const string STATUS_NAME_CONTRACT = "STATUS_NAME_CONTRACT";
		public const string STATUS_NAME_FAIL = "STATUS_NAME_FAIL";
		public const string STATUS_NAME_INTERVIEW = "STATUS_NAME_INTERVIEW";
		public const string STATUS_NAME_JOIN = "STATUS_NAME_JOIN";
		public const string STATUS_NAME_JOINED = "STATUS_NAME_JOINED";
		public const string STATUS_NAME_NEW = "STATUS_NAME_NEW";
		public const string STATUS_NAME_NOT = "STATUS_NAME_NOT";
		public const string STATUS_NAME_OFFICIAL = "STATUS_NAME_OFFICIAL";
		public const string STATUS_NAME_OFFICIALY = "STATUS_NAME_OFFICIALY";
		public const string STATUS_NAME_QUANTITYSET = "STATUS_NAME_QUANTITYSET";
		public const string STATUS_NAME_WAITING = "STATUS_NAME_WAITING";
		public const string STATUS_NAME_WORK = "STATUS_NAME_WORK";
	}
}

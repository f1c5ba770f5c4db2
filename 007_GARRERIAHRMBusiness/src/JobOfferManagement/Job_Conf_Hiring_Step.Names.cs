// Names that Job_Tran_Config_Employee_Step.GetDataInformation.cs read as Job_Conf_Hiring_Step.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class Job_Conf_Hiring_Step
	{
		public const string CONTACTNOTE_FLD = "CONTACTNOTE_FLD";
		public const string CONTACTRETNOTE_FLD = "CONTACTRETNOTE_FLD";
		public const string CONTACTRET_FLD = "CONTACTRET_FLD";
		public const string CONTACTSCHEDULE_FLD = "CONTACTSCHEDULE_FLD";
		public const string CONTACTSCHEDULE_OLD_FLD = "CONTACTSCHEDULE_OLD_FLD";
		public const string CONTENT_FLD = "CONTENT_FLD";
		public const string ENDDATE_FLD = "ENDDATE_FLD";
		public const string PARTICIPANT_FLD = "PARTICIPANT_FLD";
		public const string STARTDATE_FLD = "STARTDATE_FLD";
		public const string STEP = "STEP";
		public const string TABLE_NAME = "Job_Conf_Hiring_Step";
		public const string TOPIC_FLD = "TOPIC_FLD";
	}
}

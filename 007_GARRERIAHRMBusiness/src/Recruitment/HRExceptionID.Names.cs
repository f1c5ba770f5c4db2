// Names that Hr_Candidates_Info.cs read as HRExceptionID.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class HRExceptionID
	{
		public const string E_HR_BIRTH_DAY_NOT_VALID_WORKER = "E_HR_BIRTH_DAY_NOT_VALID_WORKER";
		public const string E_HR_CANNOT_DEL_WHEN_STATUS_CANDIDATE = "E_HR_CANNOT_DEL_WHEN_STATUS_CANDIDATE";
		public const string E_HR_FIRST_NAME_OF_CANDIDATE_NOT_EMPTY = "E_HR_FIRST_NAME_OF_CANDIDATE_NOT_EMPTY";
		public const string E_HR_IDENTITY_NO_CANDIDATE_NOT_EMPTY = "E_HR_IDENTITY_NO_CANDIDATE_NOT_EMPTY";
		public const string E_HR_IDENTITY_NO_USED = "E_HR_IDENTITY_NO_USED";
		public const string E_HR_NAME_CANDIDATES_NOT_VALID = "E_HR_NAME_CANDIDATES_NOT_VALID";
		public const string E_HR_OBJECT_EXIST = "E_HR_OBJECT_EXIST";
	}
}

// Names that Qs_Test_Answered.cs read as ECommandLoad.X.
namespace GARRERIA.HRMBusiness.Question
{
	internal static partial class ECommandLoad
	{
		public const string spFlagEmpty = "spFlagEmpty";
		public const string spFlagMaster = "spFlagMaster";
		public const string spGetByCandidate = "spGetByCandidate";
		public const string spLoadWithOutQuestionID = "spLoadWithOutQuestionID";
		public const string spReadQersUpdate = "spReadQersUpdate";
	}
}

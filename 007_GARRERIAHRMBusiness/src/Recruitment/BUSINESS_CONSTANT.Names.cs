// Names that Rec_Round.cs read as BUSINESS_CONSTANT.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class BUSINESS_CONSTANT
	{
		public const string ID = "ID";
		public const string KEY = "KEY";
		public const string ROUND = "ROUND";
		public const string VALUE = "VALUE";
	}
}

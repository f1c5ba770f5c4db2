// Names that Hr_Recruitment_Position.cs read as GARRERIAError.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class GARRERIAError
	{
		public const string FIELD_EMPTY = "FIELD_EMPTY";
		public const string FIELD_ILLEGAL = "FIELD_ILLEGAL";
	}
}

// Names that Hr_recruitment_request_new.cs read as ErrorKey.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class ErrorKey
	{
		public const string UnitIDIsEmpty = "UnitIDIsEmpty";
		public const string UnitNameIsEmpty = "UnitNameIsEmpty";
	}
}

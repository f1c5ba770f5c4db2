// Names that Hr_Candidates_Position_Manager.cs read as CommonConfig.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class CommonConfig
	{
		public static class Symbol
		{
			public const string AUTO_LOADTRANID_SYMBOL = "AUTO_LOADTRANID_SYMBOL";
			public const string AUTO_NUMBERING_SYMBOL = "AUTO_NUMBERING_SYMBOL";
			public const string DEFAULT_ACTIONFORM_TYPE_SYMBOL = "DEFAULT_ACTIONFORM_TYPE_SYMBOL";
		}
	}
}

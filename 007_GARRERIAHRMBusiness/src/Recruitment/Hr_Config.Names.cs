// Names that Hr_Recruitment_New_Manager.cs read as Hr_Config.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Hr_Config
	{
		public const string COMBINED = "COMBINED";
		public const string IS_AUTO_TRAN_NO = "IS_AUTO_TRAN_NO";
		public const string IS_DUPLICATE_TRAN_NO = "IS_DUPLICATE_TRAN_NO";
		public const string IS_ONLY_MANAGE_ORGANIZATION = "IS_ONLY_MANAGE_ORGANIZATION";
		public const string TRAN_NO_FORMAT = "TRAN_NO_FORMAT";
	}
}

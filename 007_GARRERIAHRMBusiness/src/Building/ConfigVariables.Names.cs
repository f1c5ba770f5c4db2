// Names that Hr_Building_Manager.cs read as ConfigVariables.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class ConfigVariables
	{
		public const string ALLOW_EDIT_APPROVED = "ALLOW_EDIT_APPROVED";
		public const string AUTO_APPROVE = "AUTO_APPROVE";
		public const string AUTO_GEN_TRANNO = "AUTO_GEN_TRANNO";
		public const string DUPLICATE_TRANNO = "DUPLICATE_TRANNO";
		public const string TRAN_TEMPLATE = "TRAN_TEMPLATE";
	}
}

// Names that Ofm_Meeting_Room_Register.ChangingAndHistory.cs read as GARRERIA_Constant.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class GARRERIA_Constant
	{
		public const string LOGIC_AND = "LOGIC_AND";
		public const string LOGIC_OR = "LOGIC_OR";
		public const string PREFIX_CONDITION = "PREFIX_CONDITION";
		public const string PREFIX_FILTER = "PREFIX_FILTER";
		public const string PREFIX_LOGIC = "PREFIX_LOGIC";
	}
}

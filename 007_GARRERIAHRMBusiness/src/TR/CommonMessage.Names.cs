// Names that Job_Statement_List.cs read as CommonMessage.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class CommonMessage
	{
		public const string ERR_DELETE_ROWS = "ERR_DELETE_ROWS";
		public const string ERR_RULE_INTERFACE_CONNECTION = "ERR_RULE_INTERFACE_CONNECTION";
		public const string ERR_RULE_TR_NOTE = "ERR_RULE_TR_NOTE";
	}
}

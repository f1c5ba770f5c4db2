// Names that Asm_Mt_Ticket_Plan.cs read as Hr_Pr_Office_List.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
	internal static partial class Hr_Pr_Office_List
	{
		public const string DefaultMap = "DefaultMap";
		public const string TableName = "Hr_Pr_Office_List";
	}
}

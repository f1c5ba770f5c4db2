// Names that Dm_Stop_Reason.cs, Dm_Zone.cs, Mes_EventDef_Display.cs ... read as TableNameList.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class TableNameList
	{
		public const string Dm_Stop_Reason = "Dm_Stop_Reason";
		public const string Dm_Zone = "Dm_Zone";
		public const string Mes_EventDef_Display = "Mes_EventDef_Display";
		public const string Mes_Factory_Error = "Mes_Factory_Error";
	}
}

// Names that Mes_EventDef_Display.cs read as SqlRendaraList.X.
namespace GARRERIA.HRMBusiness.Rendara
{
	internal static partial class SqlRendaraList
	{
		public const string Mes_EventDef_Display = "Mes_EventDef_Display";
	}
}

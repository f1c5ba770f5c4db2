// Names that Tank_Log_Realtime.cs read as Utility.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class Utility
	{
		public const string Get_Sql_Select = "";
	}
}

// Names that Mes_Po.cs read as Tables.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class Tables
	{
		public const string Dm_Status = "Dm_Status";
		public const string Dm_Status_Sx = "Dm_Status_Sx";
		public const string Mes_Assy = "Mes_Assy";
		public const string Mes_Comp = "Mes_Comp";
		public const string Mes_Dept = "Mes_Dept";
		public const string Mes_Po = "Mes_Po";
		public const string Mes_Ssx = "Mes_Ssx";
	}
}

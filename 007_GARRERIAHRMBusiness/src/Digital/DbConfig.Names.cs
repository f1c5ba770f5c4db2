// Names that Dg_Statistics.cs read as DbConfig.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class DbConfig
	{
		public static System.Data.Common.DbCommand DbNullCmd;
	}
}

// Names that Hr_Depreciation_Assets.cs read as DBConnection.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class DBConnection
	{
		public static System.Data.Common.DbCommand dbCommand;
	}
}

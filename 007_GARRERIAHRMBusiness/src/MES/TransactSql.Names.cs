// Names that Mes_Item_Step.cs read as TransactSql.X: NoCommand is the command variable's start value
// (no command yet: Mes_Item_Step.cs assigns a DbCommand to it next). Its query texts are in
// 015_GARRERIABase/src/App/Input/Hidden007_misc.cs.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class TransactSql
	{
		public static readonly System.Data.Common.DbCommand NoCommand = null;
	}
}

// Names that Hr_Uniform_Info_View.cs read as Hr_Uniform_Dmtypelist_View_SQL.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Hr_Uniform_Dmtypelist_View_SQL
	{
		public const string Load_Db = "Load_Db";
	}
}

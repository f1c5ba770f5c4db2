// Names that Hr_Uniform_Info_View.cs read as Hr_Uniform_Info_View_SQL.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Hr_Uniform_Info_View_SQL
	{
		public const string Hr_Uniform_Info_view_Ztbh = "Hr_Uniform_Info_view_Ztbh";
	}
}

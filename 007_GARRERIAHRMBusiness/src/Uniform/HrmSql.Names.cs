// Names that Hr_Uniform_Info_View.cs read as HrmSql.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class HrmSql
	{
		public const string Hr_Uniform_Info_Func_Lay_SL = "Hr_Uniform_Info_Func_Lay_SL";
		public const string Hr_Uniform_Info_view_Load_Not_Allocated1 = "Hr_Uniform_Info_view_Load_Not_Allocated1";
		public const string fr_Hr_Uniform_Info_view_Load_Not_Allocated = "fr_Hr_Uniform_Info_view_Load_Not_Allocated";
	}
}

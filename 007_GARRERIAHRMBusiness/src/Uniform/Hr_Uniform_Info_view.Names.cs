// Names that Hr_Uniform_Info_View.cs read as Hr_Uniform_Info_view.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Hr_Uniform_Info_view
	{
		public const string TableName = "Hr_Uniform_Info_view";
	}
}

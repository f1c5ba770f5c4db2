// Names that Dm_Uniform_Position.cs read as ResourcesQuery.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class ResourcesQuery
	{
		public const string Get_Dm_Uniform_Size_Position_List = "Get_Dm_Uniform_Size_Position_List";
	}
}

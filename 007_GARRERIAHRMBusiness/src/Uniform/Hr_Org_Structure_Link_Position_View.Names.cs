// Names that Hr_Uniform_Info_View.cs read as Hr_Org_Structure_Link_Position_View.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Hr_Org_Structure_Link_Position_View
	{
		public const string TableName = "Hr_Org_Structure_Link_Position_View";
	}
}

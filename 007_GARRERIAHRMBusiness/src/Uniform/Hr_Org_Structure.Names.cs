// Names that Hr_Uniform_Info_View.cs read as Hr_Org_Structure.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Hr_Org_Structure
	{
		public const string Org_Code = "Org_Code";
		public const string Org_ID = "Org_ID";
		public const string TableName = "Hr_Org_Structure";
	}
}

// Names that Hr_Criteria_Result_Temp.Partial1.cs read as _Hr_Org_Structure.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class _Hr_Org_Structure
	{
		public const string TableName = "_Hr_Org_Structure";
		public static class FieldName
		{
			public const string Org_Structure_Id = "Org_Structure_Id";
			public const string Org_Structure_Uni_Guid = "Org_Structure_Uni_Guid";
		}
	}
}

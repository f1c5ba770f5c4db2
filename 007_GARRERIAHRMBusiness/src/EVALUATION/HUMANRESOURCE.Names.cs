// Names that Dm_Evaluation_Org_Rate.cs read as GARRERIA.HRMBusiness.HUMANRESOURCE.X.
namespace GARRERIA.HRMBusiness
{
	internal static partial class HUMANRESOURCE
	{
		public static class Description
		{
			public const string Description_Code = "";
			public const string Description_Name = "";
			public const string TableName = "";
		}
	}
}

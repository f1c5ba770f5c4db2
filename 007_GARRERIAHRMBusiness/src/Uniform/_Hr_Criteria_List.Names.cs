// Names that Hr_Criteria_Result_Temp.Partial1.cs read as _Hr_Criteria_List.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class _Hr_Criteria_List
	{
		public const string TableName = "_Hr_Criteria_List";
		public static class FieldName
		{
			public const string Hr_Criteria_List_Desc = "Hr_Criteria_List_Desc";
			public const string Hr_Criteria_List_Desc_S = "Hr_Criteria_List_Desc_S";
			public const string Hr_Criteria_List_Expire_Term = "Hr_Criteria_List_Expire_Term";
			public const string Hr_Criteria_List_Id = "Hr_Criteria_List_Id";
			public const string Required_Value = "Required_Value";
		}
		public static class Required
		{
			public static class FieldName
			{
				public const string Hr_Criteria_List_Desc = "Hr_Criteria_List_Desc";
			}
		}
	}
}

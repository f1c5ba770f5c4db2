// Names that Hr_Criteria_Result_Temp.Partial1.cs read as _Hr_Criteria_Result_Temp.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class _Hr_Criteria_Result_Temp
	{
		public const string TableName = "_Hr_Criteria_Result_Temp";
		public static class ExcludedFieldName
		{
			public const string Hr_Criteria_List_Id = "Hr_Criteria_List_Id";
		}
		public static class FieldName
		{
			public const string Checked_Date = "Checked_Date";
			public const string Criteria_Uni_Guid = "Criteria_Uni_Guid";
			public const string Delivered_Date = "Delivered_Date";
			public const string Employee_Uni_Guid = "Employee_Uni_Guid";
			public const string Factor1 = "Factor1";
			public const string Factor2 = "Factor2";
			public const string Factor3 = "Factor3";
			public const string Hr_Criteria_Result_Status = "Hr_Criteria_Result_Status";
			public const string Is_Delivered = "Is_Delivered";
			public const string Result_Remark = "Result_Remark";
			public const string Upd_Cmpy_Id = "Upd_Cmpy_Id";
			public const string Upd_Date = "Upd_Date";
			public const string Upd_Flag = "Upd_Flag";
			public const string Upd_Prog = "Upd_Prog";
			public const string Upd_Term = "Upd_Term";
			public const string Upd_User = "Upd_User";
		}
		public static class Required
		{
			public static class FieldName
			{
				public const string Checked_Date = "Checked_Date";
				public const string Criteria_Uni_Guid = "Criteria_Uni_Guid";
				public const string Delivered_Date = "Delivered_Date";
				public const string Employee_Uni_Guid = "Employee_Uni_Guid";
				public const string Factor1 = "Factor1";
				public const string Factor2 = "Factor2";
				public const string Factor3 = "Factor3";
				public const string Hr_Criteria_Result_Status = "Hr_Criteria_Result_Status";
				public const string Is_Delivered = "Is_Delivered";
				public const string Result_Remark = "Result_Remark";
				public const string Upd_Cmpy_Id = "Upd_Cmpy_Id";
				public const string Upd_Date = "Upd_Date";
				public const string Upd_Flag = "Upd_Flag";
				public const string Upd_Prog = "Upd_Prog";
				public const string Upd_Term = "Upd_Term";
				public const string Upd_User = "Upd_User";
			}
		}
	}
}

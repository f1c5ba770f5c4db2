// Names that Hr_Uniform_Employee_Detail.cs read as Fs_Hr_Uniform_Employee_Detail.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Fs_Hr_Uniform_Employee_Detail
	{
		public const string c_TableName = "c_TableName";
		public static class i_C_F_COLOR_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_F_ENTRYMINUTESAVE_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_F_SEX_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_F_SUPERVISIONLEVEL_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_HR_EMPLOYEE_CLASS_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_HR_EMPLOYEE_GROUP_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_HR_EMPLOYEE_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_HR_LOCATION_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_HR_POSITION_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_HR_UNIFORM_EMPLOYEE_DETAIL_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_HR_UNIFORM_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_HR_UNIFORM_ROLE_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_HR_UNIFORM_SIZE_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_ORSTRUCTURE_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_DESCRIPTION
		{
			public const string i_FIELDNAME = "";
		}
		public static class i_QUANTITY
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
	}
}

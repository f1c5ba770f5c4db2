// Names that Hr_Uniform_Employee_Detail.cs read as Fs_Hr_Uniform_Role.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Fs_Hr_Uniform_Role
	{
		public const string c_TableName = "c_TableName";
		public const string i_PREFIX = "i_PREFIX";
		public static class i_C_HR_UNIFORM_ROLE_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
	}
}

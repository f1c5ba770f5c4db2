// Names that Hr_ListOrg_Position.cs read as Fs_Hr_Uniform_Organization.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Fs_Hr_Uniform_Organization
	{
		public const string c_TableName = "c_TableName";
		public static class i_C_HR_POSITION_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
		public static class i_C_HR_UNIFORM_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
	}
}

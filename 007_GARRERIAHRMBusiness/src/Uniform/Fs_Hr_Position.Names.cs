// Names that Hr_ListOrg_Position.cs read as Fs_Hr_Position.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Fs_Hr_Position
	{
		public const string c_TableName = "c_TableName";
		public const string i_PREFIX = "i_PREFIX";
		public static class i_C_HR_POSITION_ID
		{
			public const string i_FIELDNAME = "i_FIELDNAME";
		}
	}
}

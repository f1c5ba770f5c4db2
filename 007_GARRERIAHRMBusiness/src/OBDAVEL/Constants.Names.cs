// Names that Dm_Packing.cs read as Constants.X.
namespace GARRERIA.HRMBusiness.OBDAVEL
{
	internal static partial class Constants
	{
		public const string CODE = "CODE";
		public const string DESCRIPTION = "";
		public const string ID = "ID";
		public const string NAME = "NAME";
		public const string TABLE_NAME = "Constants";
	}
}

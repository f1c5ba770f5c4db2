// Names that Dg_Statistics.cs read as Constant.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class Constant
	{
		public const string COMMA = ",";
		public const string EDIT_CASH = "EDIT_CASH";
		public const string LEFT_JOYSTICK = "LEFT_JOYSTICK";
		public const string STOCK_END_NOT_EXIST = "STOCK_END_NOT_EXIST";
		public const string STOCK_START_NOT_EXIST = "STOCK_START_NOT_EXIST";
		public const string UNIT_TYPE_CAL = "UNIT_TYPE_CAL";
		public const string unit_no_exit = "unit_no_exit";
	}
}

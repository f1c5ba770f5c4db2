// Names that As_Rotation_Assets_Status_Detail.cs read as MConstASM.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class MConstASM
	{
		public const string ASSETS = "ASSETS";
		public const string ASSETS_CODE = "ASSETS_CODE";
		public const string ASSETS_LIST = "ASSETS_LIST";
		public const string ASSETS_NAME = "ASSETS_NAME";
		public const string AS_MANAGEMENT = "AS_MANAGEMENT";
		public const string AS_ROTATION_ASSETS_STATUS = "AS_ROTATION_ASSETS_STATUS";
		public const string As_Rotation_Assets_Status_Detail = "As_Rotation_Assets_Status_Detail";
		public const string BOILER_NUMBER = "BOILER_NUMBER";
		public const string BVQUANTITY = "BVQUANTITY";
		public const string CALLS = "CALLS";
		public const string CITIZEN_NUMBER = "CITIZEN_NUMBER";
		public const string FR_KEY = "FR_KEY";
		public const string FULLNAME = "FULLNAME";
		public const string KSQUANTITY = "KSQUANTITY";
		public const string MBQUANTITY = "MBQUANTITY";
		public const string MOTHS = "MOTHS";
		public const string MSNV = "MSNV";
		public const string NOTE = "NOTE";
		public const string QUANTITY = "QUANTITY";
		public const string QU_ID = "QU_ID";
		public const string SERIALMIN = "SERIALMIN";
		public const string SPECIFICATIONS = "SPECIFICATIONS";
		public const string STARTING_SERIAL = "STARTING_SERIAL";
		public const string USERS = "USERS";
	}
}

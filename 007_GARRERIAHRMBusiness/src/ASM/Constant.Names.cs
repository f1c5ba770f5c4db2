// Names that DmVehicle_Model.cs, Dm_Assets_Catalog.cs, Dm_Hr_Assets_Attributes_Value.cs ... read as Constant.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class Constant
	{
		public const string Code = "Code";
		public const string Name = "Name";
		public const int Number_0 = 0;
		public const int Number_1 = 0;
		public const string SQLSERVER = "";
		public const string SQL_AndOperation = "";
		public const string TABLE = "Constant";
	}
}

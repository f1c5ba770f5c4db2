// Names that Dm_Location_Clearancet.cs compares with IdFieldType and FieldInfo.FieldType (DbType values):
// the character key type and the number field type.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class FieldSettingValue
	{
		public const System.Data.DbType CharType = System.Data.DbType.String;
		public const System.Data.DbType NumberType = System.Data.DbType.Decimal;
	}
}

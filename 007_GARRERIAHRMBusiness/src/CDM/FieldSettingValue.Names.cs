// Names that Dm_Location_Clearancet.cs read as FieldSettingValue.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class FieldSettingValue
	{
		public const string CharType = "CharType";
		public const string NumberType = "NumberType";
	}
}

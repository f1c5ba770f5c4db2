// Names that Dm_Cd_Enterprise_Delegate.cs read as FieldName.X.
namespace GARRERIA.HRMBusiness.CDM
{
	internal static partial class FieldName
	{
		public const string CD_ENTERPRISE_DELEGATE_ID = "CD_ENTERPRISE_DELEGATE_ID";
		public const string CD_ENTERPRISE_ID = "CD_ENTERPRISE_ID";
		public const string DELEGATE_NAME = "DELEGATE_NAME";
		public const string FULL_REPRESENT_NAME = "FULL_REPRESENT_NAME";
		public const string POSITION_NAME = "POSITION_NAME";
	}
}

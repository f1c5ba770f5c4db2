// Names that Hr_Assets.cs read as ExceptionCode.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class ExceptionCode
	{
		public const string ASM_ASSET_CODE = "ASM_ASSET_CODE";
		public const string ASM_ASSET_NAME = "ASM_ASSET_NAME";
		public const string ASM_ASSIGN_DATE = "ASM_ASSIGN_DATE";
		public const string ASM_BYEMAIL = "ASM_BYEMAIL";
		public const string ASM_ID = "ASM_ID";
		public const string ASM_REFERENCE_CODE = "ASM_REFERENCE_CODE";
		public const string ASM_STRINGVALUE = "ASM_STRINGVALUE";
		public const string ASM_TRANDATE = "ASM_TRANDATE";
	}
}

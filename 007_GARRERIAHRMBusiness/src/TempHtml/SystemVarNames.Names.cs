// Names that Rpt_Email_DebitRemider.cs read as SystemVarNames.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static partial class SystemVarNames
	{
		public const string FK_Company_Key = "FK_Company_Key";
		public const string FK_Company_LastModifiedUserName = "FK_Company_LastModifiedUserName";
	}
}

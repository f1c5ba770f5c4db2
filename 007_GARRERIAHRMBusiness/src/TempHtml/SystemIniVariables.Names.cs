// Names that Rpt_Email_VM_Register_Respond.cs read as GARRERIA.ShareBusiness.SystemIniVariables.X.
namespace GARRERIA.ShareBusiness
{
	internal static partial class SystemIniVariables
	{
		public const string CompanyCode = "CompanyCode";
	}
}

// Names that Ofm_Directive_Document.cs read as SecurityType.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
	internal static partial class SecurityType
	{
		public const string PUBLIC = "PUBLIC";
	}
}

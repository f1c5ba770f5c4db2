// Names that Ofm_Directive_Document.cs read as DirectiveGroup.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
	internal static partial class DirectiveGroup
	{
		public const string DOCUMENT = "DOCUMENT";
		public const string PUBLIC = "PUBLIC";
		public const string REGISTER = "REGISTER";
	}
}

// Names that Ofm_Directive_Document.cs read as DocumentType.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
	internal static partial class DocumentType
	{
		public const string PUB_0566 = "";
	}
}

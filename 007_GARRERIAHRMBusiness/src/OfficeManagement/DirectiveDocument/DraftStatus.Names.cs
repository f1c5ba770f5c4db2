// Names that Ofm_Directive_Document.cs read as DraftStatus.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
	internal static partial class DraftStatus
	{
		public const string DOCUMENT = "DOCUMENT";
		public const string DRAFT = "DRAFT";
	}
}

// Names that Ofm_Directive_Document.cs read as DocStatus.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
	internal static partial class DocStatus
	{
		public const string SIGNATURE = "SIGNATURE";
	}
}

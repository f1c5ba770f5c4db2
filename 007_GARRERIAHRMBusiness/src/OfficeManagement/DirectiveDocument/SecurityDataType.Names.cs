// Names that Ofm_Directive_Document.cs read as SecurityDataType.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
	internal static partial class SecurityDataType
	{
		public const string BOOK = "BOOK";
	}
}

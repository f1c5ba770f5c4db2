// Names that Ofm_Directive_Document.cs read as SignatureType.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
	internal static partial class SignatureType
	{
		public const string SIGNED = "SIGNED";
	}
}

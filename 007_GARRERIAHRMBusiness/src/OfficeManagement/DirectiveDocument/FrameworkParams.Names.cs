// Names that Ofm_Document_Public_Version.cs, Ofm_Emp_Doc_Signature.cs read as FrameworkParams.X.
namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
	internal static partial class FrameworkParams
	{
		public const string CommandText = "";
	}
}

// Names that Ofm_Document_Public.cs read as FunctionCollection.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class FunctionCollection
	{
		public const string GetAll = "GetAll";
	}
}

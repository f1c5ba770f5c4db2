// Names that Ofm_Document_Public.cs read as TableAction.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class TableAction
	{
		public const string SELECT = "";
	}
}

// Names that Hr_Tech_Inspect_Assets.RecordsAndCheckItems.cs read as OK.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class OK
	{
		public const string txt_OK = "txt_OK";
	}
}

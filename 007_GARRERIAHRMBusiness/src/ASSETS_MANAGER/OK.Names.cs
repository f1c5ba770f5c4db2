// Names that Hr_Tech_Inspect_Assets.8.cs read as OK.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class OK
	{
		public const string txt_OK = "txt_OK";
	}
}

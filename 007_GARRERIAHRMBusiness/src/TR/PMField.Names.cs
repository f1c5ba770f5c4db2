// Names that ProjectStatus.cs read as PMField.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class PMField
	{
		public const string PROJECT_STATUS = "PROJECT_STATUS";
		public const string PROJECT_STATUS_NAME = "PROJECT_STATUS_NAME";
	}
}

// Names that Hr_Ask_Position_Point_STD.cs read as PropertyTable.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class PropertyTable
	{
		public const string Code = "Code";
	}
}

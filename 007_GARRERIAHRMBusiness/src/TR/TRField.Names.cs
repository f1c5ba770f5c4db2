// Names that Pm_Personnel_Relationship.cs read as TRField.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class TRField
	{
		public const string NOTE = "NOTE";
	}
}

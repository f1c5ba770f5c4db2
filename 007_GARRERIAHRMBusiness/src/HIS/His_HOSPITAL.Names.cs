// Names that His_Partner_Rate.cs read as His_HOSPITAL.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class His_HOSPITAL
	{
		public const string TABLE_NAME = "His_HOSPITAL";
	}
}

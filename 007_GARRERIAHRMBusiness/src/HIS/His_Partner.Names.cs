// Names that His_Partner_Rate.cs read as His_Partner.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class His_Partner
	{
		public const string TABLE_NAME = "His_Partner";
	}
}

// Names that His_Partner_Rate.cs read as TEAMPartner.X.
namespace GARRERIA.HRMBusiness.HIS
{
	internal static partial class TEAMPartner
	{
		public const string TABLE_NAME = "TEAMPartner";
	}
}

// Names that Rq_Advance_Payment.cs read as Caption.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class Caption
	{
		public const string FORMAT_KEYNUMBER = "FORMAT_KEYNUMBER";
	}
}

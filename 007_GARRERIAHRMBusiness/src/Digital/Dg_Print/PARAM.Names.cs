// Names that Rpt_Training_Test.cs read as PARAM.X.
namespace GARRERIA.HRMBusiness.Digital.Dg_Print
{
	internal static partial class PARAM
	{
		public const string PKEY = "PKEY";
	}
}

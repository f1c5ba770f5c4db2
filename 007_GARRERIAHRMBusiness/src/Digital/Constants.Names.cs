// Names that Dg_Export_Items.cs, Tank_Log_Realtime.cs read as Constants.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class Constants
	{
		public const string FTSP_ZERO = "FTSP_ZERO";
		public const string SequenceStart = "SequenceStart";
		public const string SequenceStep = "SequenceStep";
	}
}

// Names that Evaluation_Protocol.cs read as CommonStringLibrary.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class CommonStringLibrary
	{
		public const string eDuplicateEntries = "eDuplicateEntries";
		public const string eFormatDate = "eFormatDate";
		public const string eLEVEL3 = "eLEVEL3";
		public const string eManualEntry = "eManualEntry";
	}
}

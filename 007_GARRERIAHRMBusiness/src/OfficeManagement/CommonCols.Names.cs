// Names that Ofm_Meeting_Schedule_Participants.cs read as CommonCols.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class CommonCols
	{
		public const string AudCols = "AudCols";
		public const string AudColsApproved = "AudColsApproved";
	}
}

// Names that Ofm_Meeting_Schedule_Participants.cs read as Conts.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Conts
	{
		public const string Data_Is_Insufficient = "Data_Is_Insufficient";
	}
}

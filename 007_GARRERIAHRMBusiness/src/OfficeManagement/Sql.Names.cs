// Names that Ofm_Meeting_Schedule_Participants.cs, Ofm_Meeting_Schedule_View.cs read as Sql.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Sql
	{
		public static class OfmMeetingScheduleParticipants
		{
			public const string Load = "Load";
			public const string LoadEmptyData = "LoadEmptyData";
		}
		public static class OfmMeetingScheduleView
		{
			public const string Load = "Load";
			public const string LoadEmpPrimaryView = "LoadEmpPrimaryView";
			public const string LoadEmptyData = "LoadEmptyData";
			public const string LoadSchedule = "LoadSchedule";
		}
	}
}

// Names that TimeSheet_Approve.cs read as TimeSheet_Status.X.
namespace GARRERIA.HRMBusiness.TR
{
	internal static partial class TimeSheet_Status
	{
		public const string TS_Status_ID = "TS_Status_ID";
		public const string Ten_Columns = "Ten_Columns";
	}
}

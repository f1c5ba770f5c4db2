// Names that Dm_Time_CheckInOut.cs read as UserColumns.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class UserColumns
    {
        public const string ENROLL_NUMBER = "ENROLL_NUMBER";
    }
}

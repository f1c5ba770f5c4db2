// Names that Dm_Time_CheckInOut.cs read as NoteInOutColumns.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class NoteInOutColumns
    {
        public const string NOTE = "NOTE";
    }
}

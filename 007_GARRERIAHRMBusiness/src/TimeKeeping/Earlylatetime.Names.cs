// Names that Hr_Request_Err_Timekeeping.cs read as Earlylatetime.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Earlylatetime
    {
        public const string From_Time_FieldName = "From_Time_FieldName";
        public const string To_Time_FieldName = "To_Time_FieldName";
    }
}

// Names that Hr_Request_Err_Timekeeping.cs read as Reason.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Reason
    {
        public const string Reason_FieldName = "Reason_FieldName";
    }
}

// Names that Hr_Request_Err_Timekeeping.cs read as AwardRequest.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class AwardRequest
    {
        public const string Employee_id_FieldName = "Employee_id_FieldName";
    }
}

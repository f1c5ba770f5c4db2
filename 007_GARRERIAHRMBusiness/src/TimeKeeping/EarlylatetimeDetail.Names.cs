// Names that Hr_Request_Err_Timekeeping.cs read as EarlylatetimeDetail.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class EarlylatetimeDetail
    {
        public const string Handle_Type_ID_FieldName = "Handle_Type_ID_FieldName";
        public const string Timekeeping_Table_FieldName = "Timekeeping_Table_FieldName";
    }
}

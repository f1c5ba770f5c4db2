// Names that Hr_Request_Err_Timekeeping.cs read as CreatedBy.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class CreatedBy
    {
        public const string CreatedBy_FieldName = "CreatedBy_FieldName";
    }
}

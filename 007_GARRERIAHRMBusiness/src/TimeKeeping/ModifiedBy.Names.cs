// Names that Hr_Request_Err_Timekeeping.cs read as ModifiedBy.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class ModifiedBy
    {
        public const string ModifiedBy_FieldName = "ModifiedBy_FieldName";
    }
}

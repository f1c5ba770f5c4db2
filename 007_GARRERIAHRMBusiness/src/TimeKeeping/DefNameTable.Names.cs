// Names that Hr_Request_Err_Timekeeping.cs read as DefNameTable.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class DefNameTable
    {
        public const string Hr_Request_Err_Timekeeping_Fieldname = "Hr_Request_Err_Timekeeping_Fieldname";
    }
}

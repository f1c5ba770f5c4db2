// Names that Device_Remote_Connections.cs read as FunctionEntry.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FunctionEntry
    {
        public const string Execution_Device_Backup_Use_Monitor = "";
    }
}

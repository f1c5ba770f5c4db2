// Names that Sdk_Zk.ReadAllAndNewAttLog.cs read as ConstantMessage.X.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static partial class ConstantMessage
    {
        public const string NO_DATA = "NO_DATA";
    }
}

// Names that Sdk_Zk.ReadAttLogPeriodFace.cs read as DataConstant.X.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static partial class DataConstant
    {
        public const string PRIMARY_KEY = "PRIMARY_KEY";
    }
}

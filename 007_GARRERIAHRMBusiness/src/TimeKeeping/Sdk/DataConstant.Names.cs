// Names that Sdk_Zk.6.cs read as DataConstant.X.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static partial class DataConstant
    {
        public const string PRIMARY_KEY = "PRIMARY_KEY";
    }
}

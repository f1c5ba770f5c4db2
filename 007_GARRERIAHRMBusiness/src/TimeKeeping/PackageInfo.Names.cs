// Names that Hr_Time_Work_Import.cs read as PackageInfo.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class PackageInfo
    {
        public const string Hr_Time_Work_Import = "Hr_Time_Work_Import";
    }
}

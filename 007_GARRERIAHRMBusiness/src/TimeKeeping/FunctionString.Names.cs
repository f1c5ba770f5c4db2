// Names that Hr_Time_Work_V4.4.cs read as FunctionString.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class FunctionString
    {
        public const string NVarchar = "NVarchar";
    }
}

// Names that Hr_Time_Work_Import.cs read as SQLGetData.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SQLGetData
    {
        public const string SelectByDateCommand = "";
        public const string SelectCommand = "";
    }
}

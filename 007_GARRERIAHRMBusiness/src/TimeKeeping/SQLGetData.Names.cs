// Names that Hr_Time_Work_Import.cs read as SQLGetData.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SQLGetData
    {
        public const string GetDataAdd = "GetDataAdd";
        public const string GetDataAddExists = "GetDataAddExists";
        public const string SelectByDateCommand = "";
        public const string SelectCommand = "";
    }
}

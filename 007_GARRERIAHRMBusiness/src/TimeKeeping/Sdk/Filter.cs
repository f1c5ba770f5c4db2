// The SQL script lookup that ConnectDeviceNew_SDK.cs calls as Filter.GetSql(key, default). The
// script store it reads is not in the source tree, so every key gives the default it is called with.
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    internal static class Filter
    {
        internal static string GetSql(string key, string defaultSql)
        {
            return defaultSql;
        }
    }
}

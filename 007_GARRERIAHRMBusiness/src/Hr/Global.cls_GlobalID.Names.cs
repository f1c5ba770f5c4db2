// Names that Hr_Employee_Position.cs reads as GARRERIA.Global.cls_GlobalID.X.
namespace GARRERIA.Global
{
    internal static class cls_GlobalID
    {
        public const string TL_ENABLE_WEBAPI = "TL_ENABLE_WEBAPI";
        public const string TL_WEBAPI_PORT = "TL_WEBAPI_PORT";
        public const string TL_WEBAPI_URL = "TL_WEBAPI_URL";
    }
}

// Names that Hr_Business_Travel.cs reads as Microsoft.Practices.EnterpriseLibrary.Global.Utilities.QueryString.X.
namespace Microsoft.Practices.EnterpriseLibrary.Global.Utilities
{
    internal static class QueryString
    {
        public const string Space = "Space";
    }
}

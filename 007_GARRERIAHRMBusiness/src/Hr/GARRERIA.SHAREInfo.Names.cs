// Names that Hr_Employee_Leave_About_V1.OnRowValidating.cs reads as GARRERIA.SHAREInfo.X.
namespace GARRERIA
{
    internal static class SHAREInfo
    {
        internal static class Customer
        {
            public const string GARRERIA = "GARRERIA";
        }
    }
}

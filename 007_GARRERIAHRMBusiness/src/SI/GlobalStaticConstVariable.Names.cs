// Names that Hr_Payment_Period.cs read as GlobalStaticConstVariable.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class GlobalStaticConstVariable
    {
        public static class System
        {
            public const string FormatDateTime = "FormatDateTime";
        }
    }
}

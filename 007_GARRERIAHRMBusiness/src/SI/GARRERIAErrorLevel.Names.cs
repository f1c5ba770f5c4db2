// Names that Hr_Payment_Period.cs read as GARRERIAErrorLevel.X: passed where GARRERIAException takes the row position (int).
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class GARRERIAErrorLevel
    {
        public const int Error = 0;
    }
}

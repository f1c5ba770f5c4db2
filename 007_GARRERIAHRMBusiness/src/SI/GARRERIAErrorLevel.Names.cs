// Names that Hr_Payment_Period.cs read as GARRERIAErrorLevel.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class GARRERIAErrorLevel
    {
        public const string Error = "Error";
    }
}

// Names that Device_Remote_Connections.5.cs read as GARRERIAGeneral.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAGeneral
    {
        public const string GARRERIAId = "GARRERIAId";
    }
}

// Names that Device_Remote_Connections.StartProcessGetData.cs read as GARRERIAGeneral.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class GARRERIAGeneral
    {
        public const string GARRERIAId = "GARRERIAId";
    }
}

// Names that Hr_Time_Work_V3.UpdateInput.cs read as AppData.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class AppData
    {
    }
}

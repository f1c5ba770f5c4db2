// Names that Dm_Aiview_Facedata.cs read as WorkingModeEnum.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class WorkingModeEnum
    {
        public const Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode PC = Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.PC;
    }
}

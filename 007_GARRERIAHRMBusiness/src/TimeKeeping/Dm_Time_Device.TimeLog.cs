// The name of the DataSet table Dm_Time_Device.GetEnrollTimeLog.cs reads the terminal's time log into.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device
    {
        private const string TIME_LOG = "TIME_LOG";
    }
}

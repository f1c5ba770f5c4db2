// Names that Device_Remote_Connections_New.ListeningContext.cs read as Run_Type.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Run_Type
    {
        public const string Hr_Get_Data = "Hr_Get_Data";
    }
}

// Names that Hr_Device_Commands.cs read as Option.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Option
    {
        public const string LSC_UPDATE_INSERT = "";
    }
}

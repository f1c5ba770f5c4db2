// Names that Hr_Time_Work_V4.Email.cs read as SystemVar.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class SystemVar
    {
        public const string DateFormatServer = "DateFormatServer";
    }
}

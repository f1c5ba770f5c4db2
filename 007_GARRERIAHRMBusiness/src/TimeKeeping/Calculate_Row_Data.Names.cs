// Names that Hr_Time_Work_V3.11.cs read as Calculate_Row_Data.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Calculate_Row_Data
    {
        public const string return = "return";
    }
}

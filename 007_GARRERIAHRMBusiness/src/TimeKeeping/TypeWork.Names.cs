// Names that Hr_Shift_Plan_V2.LoadData.cs read as TypeWork.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class TypeWork
    {
        public const string Organizational_Default = "Organizational_Default";
    }
}

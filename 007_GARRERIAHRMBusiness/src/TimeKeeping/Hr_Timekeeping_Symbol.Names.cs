// Names that Hr_Time_Work_V3_1.UpdateTimeWorkEmployee.cs read as Hr_Timekeeping_Symbol.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Timekeeping_Symbol
    {
        public const string Approved_Text = "Approved_Text";
    }
}

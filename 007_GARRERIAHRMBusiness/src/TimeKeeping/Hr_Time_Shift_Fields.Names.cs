// Names that Hr_Time_Work_V4_Tmp.LoadOtherDm.cs read as Hr_Time_Shift_Fields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Shift_Fields
    {
        public const string Shift_Id = "Shift_Id";
        public const string Timeshift = "Timeshift";
    }
}

// Names that Hr_Time_Work_V4_Tmp.LoadOtherDm.cs read as Hr_Time_Place_Fields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Place_Fields
    {
        public const string Name = "Name";
        public const string Place_Id = "Place_Id";
    }
}

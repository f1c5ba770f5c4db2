// Names that Hr_Time_Work_V4_Tmp.LoadOtherDm.cs read as Hr_Time_Union_Fields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Time_Union_Fields
    {
        public const string Union_Id = "Union_Id";
    }
}

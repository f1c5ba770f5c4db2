// Names that Hr_Time_Work_V4_Tmp.LoadOtherDm.cs read as Hr_Organization_Fields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Organization_Fields
    {
        public const string Org_Id = "Org_Id";
    }
}

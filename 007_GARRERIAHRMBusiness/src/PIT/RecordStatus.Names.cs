// Names that Pr_Pit_Detail.LoadFields.cs read as RecordStatus.X.
namespace GARRERIA.HRMBusiness.PIT
{
    internal static partial class RecordStatus
    {
        public const int Deleted = 0;
    }
}

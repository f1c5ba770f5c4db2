// Names that Si_Ins_Period.cs read as StatusTypeCollection.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class StatusTypeCollection
    {
        public const string SAVE = "SAVE";
        public const string WORKING = "WORKING";
    }
}

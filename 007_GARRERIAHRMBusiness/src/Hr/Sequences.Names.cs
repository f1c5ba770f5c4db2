// Names that Status_Hr_Require.cs reads as Sequences.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Sequences
    {
        public const string thTableName = "thTableName";
        public const string vSequence = "vSequence";
    }
}

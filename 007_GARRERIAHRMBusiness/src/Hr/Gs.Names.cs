// Names that Hr_Register_Records.cs reads as Gs.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class Gs
    {
        public const string EQUAL = "EQUAL";
        public const string LIKEORDER = "LIKEORDER";
        public const string NOTEQUAL = "NOTEQUAL";
    }
}

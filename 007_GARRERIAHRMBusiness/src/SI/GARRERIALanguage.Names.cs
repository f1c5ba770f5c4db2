// Names that Si_Employee_Insurance.cs read as GARRERIALanguage.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class GARRERIALanguage
    {
        public const string FTSTP1020 = "FTSTP1020";
        public const string FTSTP1021 = "FTSTP1021";
        public const string FTSTP1023 = "FTSTP1023";
        public const string FTSTP1024 = "FTSTP1024";
        public const string FTSTP1025 = "FTSTP1025";
        public const string FTSTP1026 = "FTSTP1026";
        public const string FTSTP1027 = "FTSTP1027";
        public const string FTSTP1028 = "FTSTP1028";
        public const string FTSTP26 = "FTSTP26";
        public const string FTSTP36 = "FTSTP36";
        public const string FTSTP37 = "FTSTP37";
        public const string FTSTP483 = "FTSTP483";
        public const string FTSTP485 = "FTSTP485";
        public const string FTSTP486 = "FTSTP486";
        public const string FTSTP487 = "FTSTP487";
        public const string FTSTP490 = "FTSTP490";
        public const string FTSTP61 = "FTSTP61";
        public const string FTSTP67 = "FTSTP67";
        public const string FTSTP882 = "FTSTP882";
    }
}

// Names that Hr_Insurance_History_View.cs read as SPACE.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SPACE
    {
        public const string SINGLE = "SINGLE";
    }
}

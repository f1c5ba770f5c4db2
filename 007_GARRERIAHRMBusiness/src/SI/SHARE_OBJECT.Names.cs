// Names that Hr_Insurance_History_View.cs read as SHARE_OBJECT.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SHARE_OBJECT
    {
        public const string INSURANCE = "INSURANCE";
    }
}

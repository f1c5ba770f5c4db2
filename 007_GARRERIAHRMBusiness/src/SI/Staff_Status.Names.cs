// Names that Hr_Insurance_View.cs read as Staff_Status.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class Staff_Status
    {
        public const string COLUMN_ID = "COLUMN_ID";
    }
}

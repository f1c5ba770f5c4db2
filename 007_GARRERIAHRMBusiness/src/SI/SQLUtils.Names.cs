// Names that Hr_Insurance_History.cs read as SQLUtils.X.
namespace GARRERIA.HRMBusiness.SI
{
    internal static partial class SQLUtils
    {
    }
}

// Names that Pr_Project_Organization_Salary.cs read as GARRERIA.Base.Security.DmFilterCollection.X.
namespace GARRERIA.Base.Security
{
    internal static partial class DmFilterCollection
    {
        public const string NONE_FILTER_ALL = "NONE_FILTER_ALL";
    }
}

// Names that Si_Option.cs read as GARRERIA.Base.TableCollection.X.
namespace GARRERIA.Base
{
    internal static partial class TableCollection
    {
        public const string HR_STAFF_TYPE = "HR_STAFF_TYPE";
        public const string SI_OPTION = "SI_OPTION";
    }
}

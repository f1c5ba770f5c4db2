using GARRERIA.Base.Classes;

namespace GARRERIA.Base.Systems
{
    /// <summary>The list mode of FrmDataList.Mode under the name some list forms use.</summary>
    internal static class TypeOfTable
    {
        public const ListMode LIST = ListMode.LIST;
    }
}

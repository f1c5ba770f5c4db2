using GARRERIA.Base.Classes;

namespace GARRERIA.Base.Business
{
    // Names the list forms of this folder use for the picking mode of FrmDataList.Mode
    // (ListMode.SELECT: the list opened to choose a record).
    internal static class FrmModeEnum
    {
        public const ListMode CHOOSE = ListMode.SELECT;
    }

    internal static class FormLoadMode
    {
        public const ListMode SelectOnly = ListMode.SELECT;
    }

    internal static class frmListAssignMode
    {
        public const ListMode SelectForeign = ListMode.SELECT;
    }
}

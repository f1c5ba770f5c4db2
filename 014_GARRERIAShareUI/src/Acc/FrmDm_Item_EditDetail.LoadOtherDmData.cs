/*
 * Lets the detail edit form have its base data object, unboxed as an item, run LoadOtherDm1.
 */
using GARRERIA.Base.Forms;
using TypeHandles;

namespace GARRERIA.ShareUI.Acc
{
    public sealed partial class FrmDm_Item_EditDetail : FrmDataEditDetail
    {
        private void LoadOtherDmData()
        {
            ItemCaster.UnboxItem(base.DataObject).LoadOtherDm1();
        }

    }
}

namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmDm_Component_Item_List : GARRERIA.Base.Forms.FrmDataList
    {
    }
}

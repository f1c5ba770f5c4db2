namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Node positions FrmPr_Item_Output_In_Out_Detail_EditList reads as IDValue.X: Root is the first node of its tree.
    /// </summary>
    public enum IDValue
    {
        Root = 0
    }
}

namespace GARRERIA.Base.Controls
{
    /// <summary>LVIF_ flags of LVITEM.mask (which fields of the item Windows reads or writes).</summary>
    [System.Flags]
    public enum W32_LVIF : uint
    {
    }
}

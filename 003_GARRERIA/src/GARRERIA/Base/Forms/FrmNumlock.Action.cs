namespace GARRERIA.Base.Forms
{
    /// <summary>What the numeric keypad form was closed for (0: neither button).</summary>
    public enum NumlockAction
    {
        Delete = 1,
        Search = 2
    }
}

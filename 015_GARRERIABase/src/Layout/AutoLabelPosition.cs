namespace GARRERIA.Base.Layout
{
    /// <summary>Where a control's label stands beside it.</summary>
    public enum AutoLabelPosition
    {
        Left = 0,
        Top = 1,
    }
}

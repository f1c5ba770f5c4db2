namespace GARRERIA.Base.Graphic
{
    /// <summary>Win32 system-colour index passed to GetSysColor (COLOR_ constants); no caller names one.</summary>
    public enum ColorType
    {
    }
}

// Names that Ht_Folio.CheckInFolio.cs reads.
namespace GARRERIA.Global.Class
{
    /// <summary>
    /// Answers of GARRERIAMessageBox.ShowYesNoMessage2, which returns 1 for Yes.
    /// </summary>
    public static class FMessageBoxButton
    {
        public const int Yes = 1;
    }
}

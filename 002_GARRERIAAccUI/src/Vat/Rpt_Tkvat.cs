namespace GARRERIA.AccUI.Vat
{
    public sealed partial class Rpt_Tkvat
    {
        /// <summary>
        /// The decimal and thousand separators of the amounts (DECIMAL_SYMBOL, THOUSAND_SYMBOL).
        /// </summary>
        private string decimalsymbol
        {
            get { return GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString(); }
        }

        private string thousandsymbol
        {
            get { return GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString().Trim(); }
        }
    }
}

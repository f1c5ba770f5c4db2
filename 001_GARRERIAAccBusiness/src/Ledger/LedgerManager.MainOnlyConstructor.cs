namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        /// <summary>
        /// A ledger manager that loads its own organization list and data log, as the full
        /// constructor does when given none (the reports' use).
        /// </summary>
        public LedgerManager(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : this(ftsmain, null, null, null)
        {
        }
    }
}

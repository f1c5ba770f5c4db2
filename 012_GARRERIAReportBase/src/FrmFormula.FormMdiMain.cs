namespace GARRERIA.ReportBase
{
    public partial class FrmFormula
    {
        /// <summary>
        /// The destination fields of the CODE lookup: none, the lookup fills the column itself.
        /// </summary>
        private readonly string[] FormMdiMain = null;
    }
}

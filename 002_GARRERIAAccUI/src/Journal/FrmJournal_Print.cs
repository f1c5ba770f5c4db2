using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Journal;

namespace GARRERIA.AccUI.Journal
{
    /// <summary>
    /// Print form of the voucher: the outputs of its transaction filled by Rpt_Journal.
    /// </summary>
    public class FrmJournal_Print : AccTranPrint
    {
        private JournalManager manager;

        public FrmJournal_Print()
        {
        }

        public FrmJournal_Print(GARRERIAMain ftsmain, JournalManager manager)
            : base(ftsmain, manager)
        {
            this.manager = manager;
        }

        protected override XtraReport CreateReport(string fullpath)
        {
            return new Rpt_Journal(GARRERIAMain, manager, fullpath, 0);
        }
    }
}

using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccUI.Sale
{
    /// <summary>
    /// Chooses how an issued invoice is adjusted (PrintAdjust: TT78, ASC, DESC, INFO, TAXINFO);
    /// the caller reads txtAdjustID after Yes.
    /// </summary>
    public class FrmGetAdjust : AccDialog
    {
        public GARRERIAComboCom txtAdjustID;

        public FrmGetAdjust()
        {
        }

        public FrmGetAdjust(GARRERIAMain ftsmain, string adjusttype)
            : base(ftsmain, DialogResult.Yes)
        {
            Name = "FrmGetAdjust";
            txtAdjustID = AddRow(new GARRERIAComboCom(), "txtAdjustID", 0);
            txtAdjustID.Set(PrintAdjust.GetPrintAdjustList(ftsmain));
            txtAdjustID.ComboBox.EditValue = adjusttype;
            LoadLayout();
        }

        protected override bool Accept()
        {
            return txtAdjustID.ComboBox.EditValue != null;
        }
    }
}

/*
 * Shows six numeric up-down fields for currency and unit format settings, each limited to 0–255,
 * and ties every field to one system variable. The constructor fills the fields from the stored
 * values, and SetInfo writes the edited values back as integers. Until SetInfo is called, edits
 * stay only in the controls.
 */
using GARRERIA.Base.Systems;
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;


namespace GARRERIA.Base.NewCompany
{
    public partial class CtrlCultureInfo : GARRERIAUserControl
    {
        public CtrlCultureInfo(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // This must run before Init, because Init reads the up-down controls that only exist
            // once the designer code has built them.
            InitializeComponent();

            LoadLayout(GARRERIAMain);
            Init();
        }

        private void InitLayout()
        {
            FlowLayout l = new FlowLayout();
            l.ContainerControl = groupBox1;
            l.TopMargin = 11;
            l.BottomMargin = 11;
            l.VGap = 6;
            l.HGap = 6;
            l.AutoLayout = true;
            l.Alignment = FlowAlignment.Leading;
        }

        private void Init()
        {
            // Each control is tied to its setting by the key named here, not by its number; for
            // example garreriaUpDownCom3 holds CultureCreditCatatan. SetInfo must use the same
            // control for the same key.
            garreriaUpDownCom3.UpDown.EditValue =  GARRERIAMain.SystemVars.GetSystemVar("CultureCreditCatatan");
            garreriaUpDownCom2.UpDown.EditValue =  GARRERIAMain.SystemVars.GetSystemVar("CultureKreditUnit");

            garreriaUpDownCom4.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar("CultureSaldoNegatif");
            garreriaUpDownCom5.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar("CultureKolomUnitLebihDari");
            garreriaUpDownCom6.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar("CultureDebitCatatan");
            garreriaUpDownCom1.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar("CultureDebitUnit");
        }

        /// <summary>
        /// Saves every field, not just the changed ones. The keys are the same six that Init reads,
        /// so a later Init shows what was saved.
        /// </summary>
        public void SetInfo()
        {
            SetInput();

            // Convert.ToInt32 turns a null EditValue into 0 and rounds halves to even, so a
            // decimal 2.5 is stored as 2.
            GARRERIAMain.SystemVars.SetSystemVarInt("CultureCreditCatatan", Convert.ToInt32(garreriaUpDownCom3.UpDown.EditValue));
            GARRERIAMain.SystemVars.SetSystemVarInt("CultureKreditUnit", Convert.ToInt32(garreriaUpDownCom2.UpDown.EditValue));

            GARRERIAMain.SystemVars.SetSystemVarInt("CultureSaldoNegatif", Convert.ToInt32(garreriaUpDownCom4.UpDown.EditValue));
            GARRERIAMain.SystemVars.SetSystemVarInt("CultureKolomUnitLebihDari", Convert.ToInt32(garreriaUpDownCom5.UpDown.EditValue));
            GARRERIAMain.SystemVars.SetSystemVarInt("CultureDebitCatatan", Convert.ToInt32(garreriaUpDownCom6.UpDown.EditValue));
            GARRERIAMain.SystemVars.SetSystemVarInt("CultureDebitUnit", Convert.ToInt32(garreriaUpDownCom1.UpDown.EditValue));
        }

        private void SetInput()
        {
        }
    }
}

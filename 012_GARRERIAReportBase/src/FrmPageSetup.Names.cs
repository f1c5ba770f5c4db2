using System;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;

namespace GARRERIA.ReportBase
{
    // FrmPageSetup.Designer.cs names the controls and handlers of FrmPageSetup.cs otherwise; these
    // names are those members.
    public partial class FrmPageSetup
    {
        private GARRERIALabel captionLabel1 { get { return garreriaLabel1; } set { garreriaLabel1 = value; } }
        private GARRERIALabel captionLabel2 { get { return garreriaLabel2; } set { garreriaLabel2 = value; } }
        private GARRERIALabel captionLabel3 { get { return garreriaLabel3; } set { garreriaLabel3 = value; } }
        private GARRERIALabel captionLabel4 { get { return garreriaLabel4; } set { garreriaLabel4 = value; } }
        private GARRERIALabel captionLabel5 { get { return garreriaLabel5; } set { garreriaLabel5 = value; } }
        private GARRERIALabel captionLabel6 { get { return garreriaLabel6; } set { garreriaLabel6 = value; } }
        private GARRERIALabel captionLabel7 { get { return garreriaLabel7; } set { garreriaLabel7 = value; } }
        private GARRERIALabel captionLabel8 { get { return garreriaLabel8; } set { garreriaLabel8 = value; } }
        private GARRERIALabel captionLabel9 { get { return garreriaLabel9; } set { garreriaLabel9 = value; } }
        private GARRERIALabel captionLabel10 { get { return garreriaLabel10; } set { garreriaLabel10 = value; } }
        private GARRERIALabel captionLabel11 { get { return garreriaLabel11; } set { garreriaLabel11 = value; } }
        private GARRERIALabel captionLabel12 { get { return garreriaLabel12; } set { garreriaLabel12 = value; } }
        private GARRERIALabel captionLabel13 { get { return garreriaLabel13; } set { garreriaLabel13 = value; } }
        private GARRERIALabel captionLabel14 { get { return garreriaLabel14; } set { garreriaLabel14 = value; } }
        private GARRERIALabel captionLabel15 { get { return garreriaLabel15; } set { garreriaLabel15 = value; } }
        private GARRERIALabel captionLabel16 { get { return garreriaLabel16; } set { garreriaLabel16 = value; } }
        private SpinEdit spinMarginTop { get { return Setting_Top; } set { Setting_Top = value; } }
        private SpinEdit spinMarginBottom { get { return Setting_Bottom; } set { Setting_Bottom = value; } }
        private SpinEdit spinMarginLeft { get { return Setting_Left; } set { Setting_Left = value; } }
        private SpinEdit spinMarginRight { get { return Setting_Right; } set { Setting_Right = value; } }
        private ComboBoxEdit comboPaperSize { get { return cboPageSize; } set { cboPageSize = value; } }
        private ComboBoxEdit comboPageOrientation { get { return cboPageOrient; } set { cboPageOrient = value; } }
        private SpinEdit spinDetailHeight { get { return spinY_Detail; } set { spinY_Detail = value; } }
        private SpinEdit spinNumFileReport { get { return spinNum_File_Report; } set { spinNum_File_Report = value; } }
        private SpinEdit spinHeaderHeight { get { return SpinHeaderHeight; } set { SpinHeaderHeight = value; } }
        private SpinEdit spinPosHeaderTextLeft { get { return spinHeaderX_Left; } set { spinHeaderX_Left = value; } }
        private SpinEdit spinLengthHeaderTextLeft { get { return spinHeaderWidth_Left; } set { spinHeaderWidth_Left = value; } }
        private SpinEdit spinPosHeaderTextRight { get { return spinHeaderX_Right; } set { spinHeaderX_Right = value; } }
        private SpinEdit spinLengthHeaderTextRight { get { return spinHeaderWidth_Right; } set { spinHeaderWidth_Right = value; } }
        private SpinEdit spinPositionLogo { get { return spinPostion_Logo; } set { spinPostion_Logo = value; } }
        private GARRERIACheckCom checkOrder { get { return Chk_garreriaHideOrder; } set { Chk_garreriaHideOrder = value; } }
        private GARRERIACheckCom checkSpare { get { return garreriaCheckCom1; } set { garreriaCheckCom1 = value; } }
        private GARRERIACheckCom checkBalanceNote { get { return Chk_garreriaHideBalance_Nte; } set { Chk_garreriaHideBalance_Nte = value; } }
        private GARRERIACheckCom checkBalance { get { return Chk_garreriaHideBalance; } set { Chk_garreriaHideBalance = value; } }
        private GARRERIACheckCom checkLkeNote { get { return Chk_garreriaHidelke_Nte; } set { Chk_garreriaHidelke_Nte = value; } }
        private GARRERIACheckCom checkLke { get { return Chk_garreriaHidelke; } set { Chk_garreriaHidelke = value; } }
        private GARRERIACheckCom checkLkeExtra { get { return Chk_garreriaHidelke_Extra; } set { Chk_garreriaHidelke_Extra = value; } }
        private GARRERIACheckCom checkSpareTwo { get { return garreriaCheckCom2; } set { garreriaCheckCom2 = value; } }
        private GARRERIACheckCom checkSpareThree { get { return garreriaCheckCom3; } set { garreriaCheckCom3 = value; } }
        private GARRERIACheckCom checkTotalRecord { get { return Chk_garreriaHideTotalOrder; } set { Chk_garreriaHideTotalOrder = value; } }
        private GARRERIACheckCom checkShowLogo { get { return Chk_ShowLogo; } set { Chk_ShowLogo = value; } }
        private GARRERIACheckCom checkUnderlineCompanyName { get { return Chk_IsUderLine; } set { Chk_IsUderLine = value; } }
        private GARRERIAButton buttonOk { get { return btnOk; } set { btnOk = value; } }
        private GARRERIAButton buttonCancel { get { return btnCancel; } set { btnCancel = value; } }
        private GARRERIAPage pageSettings { get { return garreriaPage; } set { garreriaPage = value; } }
        private GARRERIAGroupBox groupLogo { get { return garreriaGroupBox1; } set { garreriaGroupBox1 = value; } }
        private GARRERIAGroupBox groupHeaderText { get { return garreriaGroupBox2; } set { garreriaGroupBox2 = value; } }
        private GARRERIAGroupBox groupMargins { get { return garreriaGroupBox3; } set { garreriaGroupBox3 = value; } }
        private GARRERIAGroupBox groupOptions { get { return garreriaGroupBox4; } set { garreriaGroupBox4 = value; } }

        private void ApplyPageMargins(object sender, EventArgs e) { Setting_Changed(sender, e); }
        private void OnOrientationChanged(object sender, EventArgs e) { cboPageOrient_SelectedIndexChanged(sender, e); }
        private void OnOkClick(object sender, EventArgs e) { btnOk_Click(sender, e); }
        private void OnCancelClick(object sender, EventArgs e) { btnCancel_Click(sender, e); }
        private void OnPageSetupShown(object sender, EventArgs e) { FrmPageSetup_Load(sender, e); }
    }
}

/*
 * Lets the user edit a report's page setup: paper size, orientation, margins, section heights,
 * header text positions, logo and column visibility flags. The constructor copies the report's
 * values into the controls. OK copies them back through Get_Information. Margin spins only move
 * the garreriaPage preview until then, while the orientation combo writes the report's Landscape
 * at once, and Cancel restores it from Page_Orient. Paper size and orientation are kept as
 * resource strings matched to fixed combo indices, so the combo item order must stay in step with
 * both mapping methods.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base;
using System.Data.SqlClient;
using System.Data.OleDb;

using DevExpress.XtraGrid;

using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.ReportBase
{
    public partial class FrmPageSetup : FrmBaseForm
    {
        /// <summary>
        /// The report this dialog edits. Display_Information reads from it, and Get_Information,
        /// the orientation handler and Cancel write to it.
        /// </summary>
        private GARRERIAReport _Report;
        private System.ComponentModel.IContainer components;
        private GARRERIALabel garreriaLabel1;
        private GARRERIALabel garreriaLabel2;
        private SpinEdit Setting_Top;
        private SpinEdit Setting_Bottom;
        private GARRERIALabel garreriaLabel3;
        private SpinEdit Setting_Left;
        private GARRERIALabel garreriaLabel4;
        private SpinEdit Setting_Right;
        private GARRERIALabel garreriaLabel5;
        private GARRERIALabel garreriaLabel6;
        private GARRERIALabel garreriaLabel7;
        private ComboBoxEdit cboPageSize;
        private ComboBoxEdit cboPageOrient;
        private GARRERIALabel garreriaLabel8;
        private SpinEdit spinY_Detail;
        private GARRERIALabel garreriaLabel9;
        private SpinEdit spinNum_File_Report;
        private GARRERIALabel garreriaLabel10;
        private GARRERIACheckCom Chk_garreriaHideOrder;
        private GARRERIACheckCom garreriaCheckCom1;
        private GARRERIACheckCom Chk_garreriaHideBalance_Nte;
        private GARRERIACheckCom Chk_garreriaHideBalance;
        private GARRERIACheckCom Chk_garreriaHidelke_Nte;
        private GARRERIACheckCom Chk_garreriaHidelke;
        private GARRERIAButton btnOk;
        private GARRERIAButton btnCancel;
        private GARRERIAPage garreriaPage;
        private GARRERIACheckCom Chk_garreriaHidelke_Extra;
        private GARRERIACheckCom garreriaCheckCom2;
        private SpinEdit SpinHeaderHeight;
        private GARRERIALabel garreriaLabel11;
        private GARRERIAGroupBox garreriaGroupBox1;
        private GARRERIALabel garreriaLabel12;
        private SpinEdit spinHeaderX_Left;
        private GARRERIAGroupBox garreriaGroupBox2;
        private GARRERIAGroupBox garreriaGroupBox3;
        private GARRERIALabel garreriaLabel13;
        private SpinEdit spinHeaderWidth_Left;
        private GARRERIAGroupBox garreriaGroupBox4;
        private GARRERIALabel garreriaLabel14;
        private SpinEdit spinHeaderWidth_Right;
        private GARRERIALabel garreriaLabel15;
        private SpinEdit spinHeaderX_Right;
        private GARRERIALabel garreriaLabel16;
        private SpinEdit spinPostion_Logo;
        private GARRERIACheckCom Chk_ShowLogo;
        private GARRERIACheckCom Chk_IsUderLine;
        private GARRERIACheckCom Chk_garreriaHideTotalOrder;
        private GARRERIACheckCom garreriaCheckCom3;

        /// <summary>
        /// Builds the controls only. Display_Information and LoadLayout are not run, so the
        /// controls keep their designer values and _Report stays unset.
        /// </summary>
        public FrmPageSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters. _Report must be set before Display_Information reads it, and
        /// InitializeComponent must create the controls before anything fills them.
        /// Display_Information runs before LoadLayout, so report values are already in the controls
        /// when the layout is loaded.
        /// </summary>
        public FrmPageSetup(GARRERIAReport report, GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            _Report = report;
            InitializeComponent();
            Display_Information();
            LoadLayout();

            // Set last, so this check box shows the resource string for key 9101 instead of the
            // text it got earlier in construction.
            this.Chk_garreriaHidelke_Extra.Text = GARRERIA.Lux.Lang.Default.GetResourceString("9101");
        }

        /// <summary>
        /// Copies every control value back onto the report. It is called only from btnOk_Click, so
        /// Cancel leaves these report fields as they were.
        /// </summary>
        private void Get_Information()
        {

            #region Page Setup
            // Index-to-string mapping: 0 → 9103, 1 → 9102, 2 → 9104, 3 → 9105. Any other index,
            // such as -1 with nothing selected, leaves Paper_Size unchanged.
            if (cboPageSize.SelectedIndex == 1)
                _Report.Paper_Size = GARRERIA.Lux.Lang.Default.GetResourceString("9102");
            else if (cboPageSize.SelectedIndex == 0)
                _Report.Paper_Size = GARRERIA.Lux.Lang.Default.GetResourceString("9103");
            else if (cboPageSize.SelectedIndex == 2)
                _Report.Paper_Size = GARRERIA.Lux.Lang.Default.GetResourceString("9104");
            else if (cboPageSize.SelectedIndex == 3)
                _Report.Paper_Size = GARRERIA.Lux.Lang.Default.GetResourceString("9105");

            // Index 0 stores the 9106 string, and any other index stores 9107. Display_Information
            // and btnCancel_Click treat 9106 as the non-landscape value.
            if (cboPageOrient.SelectedIndex == 0)
                _Report.Page_Orient = GARRERIA.Lux.Lang.Default.GetResourceString("9106");
            else
                _Report.Page_Orient = GARRERIA.Lux.Lang.Default.GetResourceString("9107");

            // Each Show_ flag takes the check box state directly. A checked box whose name
            // contains Hide sets the matching Show_ value to true, not false.
            _Report.Show_TotalRecord = Chk_garreriaHideTotalOrder.CheckBox.Checked ? true : false;
            _Report.Show_Order = Chk_garreriaHideOrder.CheckBox.Checked ? true : false;
            _Report.Show_Lke = Chk_garreriaHidelke.CheckBox.Checked ? true : false;
            _Report.Show_Lke_Nte = Chk_garreriaHidelke_Nte.CheckBox.Checked ? true : false;
            _Report.Show_Lke_Extra = Chk_garreriaHidelke_Extra.CheckBox.Checked ? true : false;
            _Report.Show_Balance = Chk_garreriaHideBalance.CheckBox.Checked ? true : false;
            _Report.Show_Balance_Nte = Chk_garreriaHideBalance_Nte.CheckBox.Checked ? true : false;

            // Convert.ToInt32 on a decimal EditValue rounds to the nearest even integer, so 10.5
            // becomes 10 and 11.5 becomes 12. A null EditValue becomes 0. Printer_Right returns
            // the value unchanged, so the spin value is stored as is.
            _Report.Page_Margin_Bottom = Printer_Right(Convert.ToInt32(Setting_Bottom.EditValue));
            _Report.Page_Margin_Top = Printer_Right(Convert.ToInt32(Setting_Top.EditValue));
            _Report.Page_Margin_Left = Printer_Right(Convert.ToInt32(Setting_Left.EditValue));
            _Report.Page_Margin_Right = Printer_Right(Convert.ToInt32(Setting_Right.EditValue));
            #endregion
            // These values go straight to the report without Printer_Right, with the same rounding
            // and null-to-0 conversion as the margins.
            _Report.Detail_Height = Convert.ToInt32(spinY_Detail.EditValue);
            _Report.Num_File_Report = Convert.ToInt32(spinNum_File_Report.EditValue);
            _Report.Header_Height = Convert.ToInt32(SpinHeaderHeight.EditValue);
            _Report.PosHeaderTextLeft = Convert.ToInt32(spinHeaderX_Left.EditValue);
            _Report.LengthHeaderTextLeft = Convert.ToInt32(spinHeaderWidth_Left.EditValue);
            _Report.PosHeaderTextRight = Convert.ToInt32(spinHeaderX_Right.EditValue);
            _Report.LengthHeaderTextRight = Convert.ToInt32(spinHeaderWidth_Right.EditValue);

            //Logo
            _Report.Postion_Logo = Convert.ToInt32(spinPostion_Logo.EditValue); ;
            _Report.ShowLogo = Chk_ShowLogo.CheckBox.Checked ? true : false;
            _Report.IsUnderLineCompanyName = Chk_IsUderLine.CheckBox.Checked ? true : false;

        }

        /// <summary>
        /// Fills the controls from the report. Any exception, including one from a control
        /// rejecting a value, goes through the catch below.
        /// </summary>
        private void Display_Information()
        {
            try
            {
                #region Page Setup

                string strPageSize = _Report.Paper_Size;

                // This is the reverse of the Get_Information mapping, except that any string not
                // equal to 9102, 9104 or 9105 falls to index 0. A report with an unknown paper
                // string therefore shows index 0 and is saved as 9103 if OK is pressed.
                if (strPageSize == GARRERIA.Lux.Lang.Default.GetResourceString("9102"))
                    cboPageSize.SelectedIndex = 1;
                else if (strPageSize == GARRERIA.Lux.Lang.Default.GetResourceString("9104"))
                    cboPageSize.SelectedIndex = 2;
                else if (strPageSize == GARRERIA.Lux.Lang.Default.GetResourceString("9105"))
                    cboPageSize.SelectedIndex = 3;
                else
                    cboPageSize.SelectedIndex = 0;

                // Any value other than the 9106 string selects index 1, which Get_Information
                // saves as 9107.
                if (_Report.Page_Orient == GARRERIA.Lux.Lang.Default.GetResourceString("9106"))
                    cboPageOrient.SelectedIndex = 0;
                else
                    cboPageOrient.SelectedIndex = 1;
                Chk_garreriaHideTotalOrder.CheckBox.Checked = _Report.Show_TotalRecord;
                Chk_garreriaHideOrder.CheckBox.Checked = _Report.Show_Order;
                Chk_garreriaHidelke.CheckBox.Checked = _Report.Show_Lke;
                Chk_garreriaHidelke_Nte.CheckBox.Checked = _Report.Show_Lke_Nte;
                Chk_garreriaHidelke_Extra.CheckBox.Checked = _Report.Show_Lke_Extra;
                Chk_garreriaHideBalance.CheckBox.Checked = _Report.Show_Balance;
                Chk_garreriaHideBalance_Nte.CheckBox.Checked = _Report.Show_Balance_Nte;

                Setting_Bottom.EditValue = Printer_Left(_Report.Page_Margin_Bottom);
                Setting_Top.EditValue = Printer_Left(_Report.Page_Margin_Top);
                Setting_Left.EditValue = Printer_Left(_Report.Page_Margin_Left);
                Setting_Right.EditValue = Printer_Left(_Report.Page_Margin_Right);
                #endregion
                spinY_Detail.EditValue = _Report.Detail_Height;
                spinNum_File_Report.EditValue = _Report.Num_File_Report;
                SpinHeaderHeight.EditValue = _Report.Header_Height;
                spinHeaderWidth_Left.EditValue = _Report.LengthHeaderTextLeft;
                spinHeaderX_Left.EditValue = _Report.PosHeaderTextLeft;
                spinHeaderX_Right.EditValue = _Report.PosHeaderTextRight;
                spinHeaderWidth_Right.EditValue = _Report.LengthHeaderTextRight;
                spinPostion_Logo.EditValue = _Report.Postion_Logo;
                Chk_ShowLogo.CheckBox.Checked = _Report.ShowLogo;
                Chk_IsUderLine.CheckBox.Checked = _Report.IsUnderLineCompanyName;
            }
            catch (Exception ex)
            {
                // This runs from the constructor, so any failure here makes constructing the
                // dialog throw a GARRERIAException.
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// Returns its argument unchanged, as Printer_Right does. Margin values therefore have the
        /// same numbers in the report, the spins and the garreriaPage preview, for example 20 in
        /// all three.
        /// </summary>
        private int Printer_Left(int left_)
        {
            return left_;
        }
        private int Printer_Right(int right_)
        {
            return right_;
        }

        private void Setting_Changed(object sender, EventArgs e)
        {

            // The handler branches on the control's Name string. Renaming one of the margin spins
            // silently stops the garreriaPage preview from following it.
            string strName = ((Control)sender).Name;

            if (strName == "Setting_Bottom")
            {
                // Only the garreriaPage preview changes here. The report's margins are written only
                // by Get_Information on OK.
                garreriaPage.BottomMargin = Printer_Left(Convert.ToInt32(Setting_Bottom.EditValue));
            }
            else if (strName == "Setting_Top")
            {
                garreriaPage.TopMargin = Printer_Left(Convert.ToInt32(Setting_Top.EditValue));
            }
            else if (strName == "Setting_Left")
            {
                garreriaPage.LeftMargin = Printer_Left(Convert.ToInt32(Setting_Left.EditValue));

            }
            else if (strName == "Setting_Right")
            {
                garreriaPage.RightMargin = Printer_Left(Convert.ToInt32(Setting_Right.EditValue));
            }


        }

        /// <summary>
        /// Landscape is written to the report as soon as the selection changes, not when OK is
        /// pressed. Cancel sets it back from the report's Page_Orient.
        /// </summary>
        private void cboPageOrient_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cboPageOrient.SelectedIndex == 0)
            {
                _Report.Landscape = false;
            }
            else
            {
                _Report.Landscape = true;
            }
        }

        /// <summary>
        /// Get_Information runs before DialogResult is set. If a conversion there throws,
        /// DialogResult is not assigned to OK and the form stays open, though earlier fields in
        /// Get_Information may already have been written.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Get_Information();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Gives the same result as cboPageOrient_SelectedIndexChanged would for the stored
            // orientation: the 9106 string gives false, and anything else gives true. This undoes
            // the immediate Landscape writes made while the dialog was open.
            _Report.Landscape = _Report.Page_Orient != GARRERIA.Lux.Lang.Default.GetResourceString("9106");
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Frees the designer's component container when disposing is true, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void FrmPageSetup_Load(object sender, EventArgs e)
        {

        }


    }

}

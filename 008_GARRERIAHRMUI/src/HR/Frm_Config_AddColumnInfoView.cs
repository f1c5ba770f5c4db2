/*
 * Lets the user view and edit four integer settings held in the main object's SystemVars. The
 * two-argument constructor reads the four keys, converts each to int and loads them into the
 * numeric controls. The column-info button writes the control values back under the same keys, and
 * the formula button opens the calculation list for the given form name. The handlers rely on
 * _garreriaMain, which only the two-argument constructor sets.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.HR
{
    public partial class Frm_Config_AddColumnInfoView : GARRERIAForm
    {
        private GARRERIAMain _garreriaMain;
        private int _number;
        private int _columnNumber;
        private int _characterNumber;
        private int _sizeNumber;
        /// <summary>
        /// Passed on to the calculation list form so it opens for the caller's form.
        /// </summary>
        private string _formName = string.Empty;
        #region Protected Overrides Methods
        //Phương thức hủy ,thoát khi không sử dụng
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
        #endregion

        #region Contructor
        //Hàm khởi tạo mặc định
        public Frm_Config_AddColumnInfoView()
        {
            // Leaves the cached numbers at zero and _garreriaMain unset.
            InitializeComponent();
        }
        public Frm_Config_AddColumnInfoView(GARRERIAMain garreriaMain,string formName)
        {
            _garreriaMain = garreriaMain;

            // Must run before the controls are filled below, because it creates them.
            InitializeComponent();

            // Each key must exist and hold text that parses as an int; otherwise Convert.ToInt32
            // throws and the form is not built.
            _number = Convert.ToInt32(_garreriaMain.SystemVars["ADD_COLUMN_ID"].ToString());
            _columnNumber = Convert.ToInt32(_garreriaMain.SystemVars["COLUMN_NN"].ToString());
            _characterNumber = Convert.ToInt32(_garreriaMain.SystemVars["CHARACTER_NN"].ToString());
            _sizeNumber = Convert.ToInt32(_garreriaMain.SystemVars["SIZE_NN"].ToString());
            _formName = formName;

            this.numberColumn.NumericTextBox.EditValue = _number;
            // COLUMN_NN is shown in garreriaNumericComSize and SIZE_NN in numColumnNumber; the
            // save handler uses the same pairing, so values round-trip.
            this.garreriaNumericComSize.NumericTextBox.EditValue = _columnNumber;
            this.numCharacterNumber.NumericTextBox.EditValue = _characterNumber;
            this.numColumnNumber.NumericTextBox.EditValue = _sizeNumber;
        }
        #endregion

        #region Private Events

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnFormula_Click(object sender, EventArgs e)
        {
            try
            {
                //Show form formula
                FrmSys_Form_Calculation_List frm = new FrmSys_Form_Calculation_List(this._garreriaMain,_formName);
                // Opened as a non-modal MDI child of the shared parent, so this dialog stays open
                // alongside it.
                frm.MdiParent = Lookups.MdiParentHolder.SharedForm;
                frm.Show();
            }
            catch (GARRERIAException fe)
            {
                _garreriaMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        //Ghi lại số cột thêm vào
        private void btnColumInfoView_Click(object sender, EventArgs e)
        {
            try
            {
                // Keys are written in order, so if a later conversion fails the earlier keys keep
                // their new values, the rest stay unchanged, and the error is shown as a message.
                _garreriaMain.SystemVars["ADD_COLUMN_ID"] = Convert.ToInt32(this.numberColumn.NumericTextBox.EditValue);
                _garreriaMain.SystemVars["COLUMN_NN"] = Convert.ToInt32(this.garreriaNumericComSize.NumericTextBox.EditValue);
                _garreriaMain.SystemVars["CHARACTER_NN"] = Convert.ToInt32(this.numCharacterNumber.NumericTextBox.EditValue);
                _garreriaMain.SystemVars["SIZE_NN"] = Convert.ToInt32(this.numColumnNumber.NumericTextBox.EditValue);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion
    }
}

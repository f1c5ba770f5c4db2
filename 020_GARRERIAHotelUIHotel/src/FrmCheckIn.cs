/*
 * Checks in the guests on a folio, or cancels their checkout when built with the cancel flag. The
 * constructor stores the folio key and mode before it loads the layout and fills the guest combo,
 * because both steps read that mode. The "All" choice sends the GUEST_ID of every row in the
 * combo's data source, and the "Guest" choice sends only the selected guest. Ok becomes true only
 * after the business call returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Hotel;


using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public partial class FrmCheckIn : FrmBaseForm
    {
        #region "Field"
        /// <summary>
        /// Folio key passed to every guest lookup and folio call.
        /// </summary>
        private object mPr_Key_Folio;
        /// <summary>
        /// When true, the form cancels a checkout instead of checking in, lists guests from the
        /// cancel-checkout query, and hides the edit-guest button.
        /// </summary>
        private bool mCancelCheckOut;
        /// <summary>
        /// Set to true only after a check-in or cancel-checkout call returns without throwing. Set
        /// to false by the Cancel button.
        /// </summary>
        private bool mOk;
        #endregion
        /// <summary>
        /// This constructor only builds the controls. It loads no layout and no guests, so cboGuest
        /// has no data source.
        /// </summary>
        public FrmCheckIn()
        {
            InitializeComponent();
        }

        public FrmCheckIn(GARRERIAMain ftsmain, object pr_key_folio)
            : base(ftsmain, true)
        {
            mPr_Key_Folio = pr_key_folio;

            InitializeComponent();
            this.LoadLayout(this.GARRERIAMain);
            this.SetControls();
        }

        /// <summary>
        /// mCancelCheckOut is assigned before LoadLayout and SetControls, because both of them
        /// branch on it.
        /// </summary>
        public FrmCheckIn(GARRERIAMain ftsmain, object pr_key_folio,bool cancelcheckout)
            : base(ftsmain, true)
        {
            mPr_Key_Folio = pr_key_folio;
            mCancelCheckOut = cancelcheckout;
            InitializeComponent();
            this.LoadLayout(this.GARRERIAMain);
            this.SetControls();
        }

        #region "Set Controls"
        /// <summary>
        /// Binds the combo to a guest table for the folio, using GUEST_ID as the value and
        /// GUEST_NAME as the text. The mode chooses the query.
        /// </summary>
        private void SetControls()
        {
            if (mCancelCheckOut)
                cboGuest.Set(this.GARRERIAMain, Dm_Guest.GetGuestCancelCheckOut(this.GARRERIAMain, mPr_Key_Folio),
                    "GUEST_ID", "GUEST_NAME",ComboComType.NameOnly, false);
            else
                cboGuest.Set(this.GARRERIAMain, Dm_Guest.GetGuestCheckIn(this.GARRERIAMain, mPr_Key_Folio),
                    "GUEST_ID", "GUEST_NAME", ComboComType.NameOnly, false);
        }
        #endregion

        #region "Event"
        private void btnEdit_Guest_Click(object sender, EventArgs e)
        {
            try
            {
                // In "All" mode this opens the folio's guest list. In "Guest" mode it edits the
                // selected guest. If no guest is selected, nothing opens.
                if (radAll.Checked)
                {
                    FrmDm_Guest_List frmListGuest = new FrmDm_Guest_List(this.GARRERIAMain, mPr_Key_Folio, HotelEnum.GuestUseIn.CheckIn);
                    frmListGuest.ShowDialog();
                }
                else if (cboGuest.ComboBox.EditValue != null)
                {
                    FrmDm_Guest_EditDetail frmGuestDetail = new FrmDm_Guest_EditDetail(this.GARRERIAMain, null, false, true, cboGuest.ComboBox.EditValue, string.Empty, HotelEnum.GuestUseIn.CheckIn);
                    frmGuestDetail.ShowDialog();
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Failures go to the exception manager, so the form stays open and mOk stays false.
        /// </summary>
        private void btnCheck_In_Click(object sender, EventArgs e)
        {
            try
            {
                if (radAll.Checked)
                {
                    List<object> lstGuestAll = new List<object>();
                    // Reads the IDs from the combo's DataTable, not from its selection, so every
                    // listed guest is included.
                    foreach (System.Data.DataRow rowGuest in ((System.Data.DataTable)cboGuest.ComboBox.Properties.DataSource).Rows)
                    {
                        lstGuestAll.Add(rowGuest["GUEST_ID"]);
                    }
                    // With zero rows, no call is made and the form stays open.
                    if (lstGuestAll.Count > 0)
                    {
                        if (mCancelCheckOut)
                            Ht_Folio.CancelCheckOuntFolio(GARRERIAMain, mPr_Key_Folio, lstGuestAll);
                        else
                            Ht_Folio.CheckInFolio(GARRERIAMain, mPr_Key_Folio, lstGuestAll);
                        mOk = true;
                        this.Close();
                    }
                }
                else if (cboGuest.ComboBox.EditValue != null && cboGuest.ComboBox.EditValue.ToString().Trim() != string.Empty)
                {
                    if (mCancelCheckOut)
                        Ht_Folio.CancelCheckOuntFolio(GARRERIAMain, mPr_Key_Folio, cboGuest.ComboBox.EditValue);
                    else
                        Ht_Folio.CheckInFolio(GARRERIAMain, mPr_Key_Folio, cboGuest.ComboBox.EditValue);
                    mOk = true;
                    this.Close();
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            mOk = false;
            this.Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Clears the window state before saving, so SaveLayout runs with the form in its
                // normal state.
                base.OnClose = true;

                if (this.WindowState != FormWindowState.Normal)
                    this.WindowState = FormWindowState.Normal;

                this.SaveLayout(this.GARRERIAMain);
                this.DestroyCustomization();
            }
            catch (GARRERIAException ex)
            {
                // If saving the layout fails, the close is cancelled and the form stays open.
                e.Cancel = true;
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. The combo is enabled only in "Guest" mode, which
        /// matches the designer's start state of "All" checked and the combo disabled.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            if (radAll.Checked)
                cboGuest.Enabled = false;
            else
                cboGuest.Enabled = true;
        }
        #endregion

        #region "Customization"
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            return new CustomizationForm(this, null, ftsmain);
        }
        #endregion

        #region "Public"
        public bool Ok
        {
            get { return mOk; }
        }

        /// <summary>
        /// Hides the edit button after the base layout has been applied. This only takes effect if
        /// mCancelCheckOut was set before this call.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (mCancelCheckOut)
                btnEdit_Guest.Visible = false;
        }
        #endregion
    }
}

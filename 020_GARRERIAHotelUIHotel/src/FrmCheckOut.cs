/*
 * Checks guests out of a folio, either as a single selected guest or, when allowed, every listed
 * guest. The constructors load the layout, fill the guest combo from the checkout query, and then
 * set the radio buttons from the allow-all flag. CheckOutAll reports whether the call covered the
 * whole guest list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public partial class FrmCheckOut : FrmBaseForm
    {
        #region "Field"
        private object mPr_Key_Folio;
        /// <summary>
        /// mAllowAll decides whether "All" can be chosen. mCheckOutAll is set when a call covers
        /// every guest in the combo.
        /// </summary>
        private bool mAllowAll,mCheckOutAll;
        #endregion

        public FrmCheckOut()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Behaves like the three-argument constructor with allowall set to false.
        /// </summary>
        public FrmCheckOut(GARRERIAMain ftsmain, object pr_key_folio)
            : base(ftsmain, true)
        {
            mPr_Key_Folio = pr_key_folio;
            mAllowAll = false;
            InitializeComponent();
            this.LoadLayout(this.GARRERIAMain);
            this.SetControls();
            // When "All" is not allowed, radAll is disabled and radGuest is checked.
            // radio_CheckedChanged then enables the combo.
            radAll.Checked = mAllowAll;
            if (!mAllowAll)
            {
                radAll.Enabled = false;
                radGuest.Checked = true;
            }
            else
                radAll.Enabled = true;

        }

        public FrmCheckOut(GARRERIAMain ftsmain, object pr_key_folio,bool allowall)
            : base(ftsmain, true)
        {
            mPr_Key_Folio = pr_key_folio;
            mAllowAll = allowall;
            InitializeComponent();
            this.LoadLayout(this.GARRERIAMain);
            this.SetControls();
            radAll.Checked = mAllowAll;
            if (!mAllowAll)
            {
                radAll.Enabled = false;
                radGuest.Checked = true;
            }
            else
                radAll.Enabled = true;
        }

        #region "Set Control"
        private void SetControls()
        {
            cboGuest.Set(this.GARRERIAMain, Dm_Guest.GetGuestCheckOut(this.GARRERIAMain, mPr_Key_Folio),
                "GUEST_ID", "GUEST_NAME", ComboComType.NameOnly, false);
            // When single-guest mode is forced and only one guest row remains, the Check out
            // button is disabled. For example, 1 row gives a disabled button, while 2 rows give an
            // enabled one.
            if (!mAllowAll && ((System.Data.DataTable)cboGuest.ComboBox.Properties.DataSource).Rows.Count == 1)
                btnCheck_Out.Enabled = false;
            else
                btnCheck_Out.Enabled = true;
        }
        #endregion

        #region "Event"
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                base.OnClose = true;

                if (this.WindowState != FormWindowState.Normal)
                    this.WindowState = FormWindowState.Normal;

                // Window state is restored before saving the layout. If either step throws, the
                // close is cancelled.
                this.SaveLayout(this.GARRERIAMain);
                this.DestroyCustomization();
            }
            catch (GARRERIAException ex)
            {
                e.Cancel = true;
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnCheck_Out_Click(object sender, EventArgs e)
        {
            try
            {
                if (radAll.Checked)
                {
                    List<object> lstGuestAll = new List<object>();
                    // Collects GUEST_ID from every row of the combo's DataTable and checks them
                    // all out, passing true as the last argument.
                    foreach (System.Data.DataRow rowGuest in ((System.Data.DataTable)cboGuest.ComboBox.Properties.DataSource).Rows)
                    {
                        lstGuestAll.Add(rowGuest["GUEST_ID"]);
                    }
                    if (lstGuestAll.Count > 0)
                    {
                        Ht_Folio.CheckOutFolio(GARRERIAMain, mPr_Key_Folio, lstGuestAll, true);
                        this.Close();
                    }
                    // This flag is set after the branch, so it is set even when the list is empty.
                    // If CheckOutFolio throws, the flag is not set.
                    mCheckOutAll = true;
                }
                else if (cboGuest.ComboBox.EditValue != null && cboGuest.ComboBox.EditValue.ToString().Trim() != string.Empty)
                {
                    // If the selected guest is the only row, the call passes true and counts as
                    // checking out everyone. For example, 3 rows pass false and leave CheckOutAll
                    // unchanged.
                    if (((System.Data.DataTable)cboGuest.ComboBox.Properties.DataSource).Rows.Count == 1)
                    {
                        Ht_Folio.CheckOutFolio(GARRERIAMain, mPr_Key_Folio, cboGuest.ComboBox.EditValue, true);
                        mCheckOutAll = true;
                    }
                    else Ht_Folio.CheckOutFolio(GARRERIAMain, mPr_Key_Folio, cboGuest.ComboBox.EditValue, false);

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
            this.Close();
        }

        /// <summary>
        /// The combo is enabled only while "Guest" is checked.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            if (radAll.Checked)
                cboGuest.Enabled = false;
            else
                cboGuest.Enabled = true;
        }
        #endregion

        #region "Public"
        public bool CheckOutAll
        {
            get { return mCheckOutAll; }
        }
        #endregion

        #region "Customization"
        protected override CustomizationForm CreateCustomizationForm(GARRERIAMain ftsmain)
        {
            return new CustomizationForm(this, null, ftsmain);
        }
        #endregion
    }
}

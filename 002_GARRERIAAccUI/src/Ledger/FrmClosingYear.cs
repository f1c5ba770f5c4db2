/*
 * Runs a year-end closing for one organization as of a chosen date, for the closing kind picked in
 * a combo box. The constructor that takes GARRERIAMain builds the controls, loads the layout, then
 * fills them: active organizations, the closing types defaulting to ACCOUNT, today's date and the
 * user's own organization. OK first runs the security check for the closing function, then calls
 * the ledger or warehouse manager method that matches the selected type. Any exception inside that
 * handler goes to the exception manager; otherwise a localized completion message is shown.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.ShareBusiness.Acc;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.AccBusiness.Warehouse;

namespace GARRERIA.AccUI.Ledger
{
    public partial class FrmClosingYear : FrmBaseForm
    {
        /// <summary>
        /// Builds the controls only; with no GARRERIAMain, no layout or data is loaded.
        /// </summary>
        public FrmClosingYear()
		{
			InitializeComponent();
		}
		/// <summary>
		/// InitializeComponent must run first because SetControls fills the controls it creates.
		/// </summary>
		public FrmClosingYear(GARRERIAMain garreriaMain) : base(garreriaMain, false) {
            InitializeComponent();
            LoadLayout();
            SetControls();
        }
        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }
        private void SetControls() {
            DataSet ds = new DataSet();
            // The data set holds only active organizations and is handed to txtOrganization_ID
            // under the same table name.
            GARRERIAMain.TableManager.LoadLocalizedTable(ds, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", "ACTIVE=1");

            txtOrganization_ID.Set(GARRERIAMain, ds, "DM_ORGANIZATION", false);
            cboType.Set(ClosingYearType.GetClosingYearTypeList(GARRERIAMain));
            cboType.SetValue(ClosingYearType.ACCOUNT);
            txtDay_Start.DateTime.EditValue = DateTime.Now;
            // Set before this line, so the user's organization becomes the default entry.
            txtOrganization_ID.txtID.EditValue = GARRERIAMain.UserInfo.OrganizationID;
        }

        private void btnOk_Click(object sender, EventArgs e) {
            try {
                // Comes before any manager is created, so no closing starts if this throws.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.CLOSING_YEAR, DataAction.ExecuteAction, string.Empty);
                LedgerManager lManager = new LedgerManager(GARRERIAMain, null, null, null);
                // Each type is tested with its own if; the date is cut to midnight and the account
                // text is passed on unchecked.
                if (cboType.ComboBox.EditValue.ToString() == ClosingYearType.ACCOUNT) {
                    lManager.ClosingYearAccount(Convert.ToDateTime(txtDay_Start.DateTime.EditValue).Date, txtOrganization_ID.txtID.EditValue.ToString(), txtAccount_Id.Textbox.EditValue.ToString());
                }

                if (cboType.ComboBox.EditValue.ToString() == ClosingYearType.BANK_ACCOUNT) {
                    lManager.ClosingYearAccountByBank(Convert.ToDateTime(txtDay_Start.DateTime.EditValue).Date, txtOrganization_ID.txtID.EditValue.ToString(), txtAccount_Id.Textbox.EditValue.ToString());
                }
                if (cboType.ComboBox.EditValue.ToString() == ClosingYearType.PRACCOUNT)
                {
                    lManager.ClosingYearPRAccount(Convert.ToDateTime(txtDay_Start.DateTime.EditValue).Date, txtOrganization_ID.txtID.EditValue.ToString(), txtAccount_Id.Textbox.EditValue.ToString());
                }
                // Built whatever the type, but only the warehouse branch uses it, and that branch
                // takes no account.
                WarehouseManager wManager = new WarehouseManager(GARRERIAMain,null,null);
                if (cboType.ComboBox.EditValue.ToString() == ClosingYearType.WAREHOUSE) {
                    wManager.ClosingYearWareHouse(Convert.ToDateTime(txtDay_Start.DateTime.EditValue).Date, txtOrganization_ID.txtID.EditValue.ToString());
                }
                // Reached after all checks, even if the selected type matched none of them.
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_OPERATION_COMPLETED"));
            } catch (Exception ex) {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void txtOrganization_ID_Leave(object sender, EventArgs e) {
            ((GARRERIANameIDCom) sender).ProcessMa();
        }
        private void txtOrganization_ID_Lookup(object sender, EventArgs e) {
            ((GARRERIANameIDCom) sender).ProcessLookup();
        }

        /// <summary>
        /// Both overrides map a table name to a form type through Systems.GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename) {
            return Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename) {
            return Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        private void cmdAccList_Click(object sender, EventArgs e) {
            try {
                // Only active accounts are listed; GetList is given txtAccount_Id.Textbox as the
                // box to fill.
                DataTable tblData = GARRERIAMain.TableManager.LoadTableWithFilter("DM_ACCOUNT", "ACTIVE=1");
                GetItems.GetList(GARRERIAMain, tblData, "ACCOUNT_ID", "ACCOUNT_NAME", txtAccount_Id.Textbox);
            } catch (Exception exception) {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }


    }
}

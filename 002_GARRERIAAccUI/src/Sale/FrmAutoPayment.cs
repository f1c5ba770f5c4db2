/*
 * Shows a dialog that runs automatic payment matching for a chosen report period over a
 * comma-separated list of accounts, optionally narrowed by a value picked from the DM_PR_DETAIL
 * lookup. On OK, each account is tested against the active DM_ACCOUNT rows: sale-type accounts
 * start a SaleAutoPayment job and purchase-type accounts start a PurchaseAutoPayment job. Both
 * jobs get an organization filter and the state of the clear checkbox. The system variable
 * PAYMENT_FOR_SUB_ORGANIZATION decides whether SetControl shows the sub-organization checkbox and
 * which organization path OK takes. Walking child organizations overwrites the shared
 * UserInfo.OrganizationID, which is restored afterwards. A separate button rebuilds early
 * PAYMENT_BALANCE rows from debit balances of accounts whose IDs start with 131.
 */
namespace GARRERIA.AccUI.Sale
{
    #region Using
    #region Using .NET
    
    using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	#endregion
	#region Using GARRERIA
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Security;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Utilities;
    #endregion
    #endregion

    /// <summary>
    /// Builds on FrmBaseForm and uses its GARRERIAMain instance for table loading, security checks,
    /// system variables and exception handling.
    /// </summary>
    public class FrmAutoPayment : FrmBaseForm
	{
		#region Fields
		
		/// <summary>
		/// Designer container; it is disposed only when Dispose is called with disposing true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private GARRERIASingleComboCom cboPeriod;
		private GARRERIAButton cmdOK;
        /// <summary>
        /// Holds the comma-separated account list that OK splits; cmdSelectAccount_Click fills it
        /// from active leaf accounts.
        /// </summary>
        protected GARRERIATextCom txtAccount_ID;
        private GARRERIAButton cmdSelectAccount;
        /// <summary>
        /// Its checked state is passed unchanged to Execute on every payment job that OK starts.
        /// </summary>
        private GARRERIACheckCom chkClear;
        /// <summary>
        /// Has an effect only when PAYMENT_FOR_SUB_ORGANIZATION is false; then it chooses between
        /// all child organizations and the user's own organization alone.
        /// </summary>
        private GARRERIACheckCom chProcessSubOrg;
        private GARRERIAButton cmdUpdateUnpaidBalance;
        /// <summary>
        /// Its ID part is passed to each payment job; Lookup and Leave route to ProcessLookup and
        /// ProcessMa.
        /// </summary>
        protected GARRERIANameIDCom txtPr_Detail_ID;
        private GARRERIAButton cmdClose;
        #endregion

        #region Construction & Destruction
        /// <summary>
        /// Builds the controls, applies the layout and then loads the period and lookup data.
        /// </summary>
        public FrmAutoPayment(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, false)
		{
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Must run after InitializeComponent, because LoadLayout and SetControl work on
            // controls that it creates.
            this.LoadLayout();
            //Nạp danh mục vào đối tượng
            this.SetControl();

		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always reached, so the base form releases its own resources even when components is
			// null.
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cboPeriod = new GARRERIASingleComboCom();
            this.cmdOK = new GARRERIAButton();
            this.cmdClose = new GARRERIAButton();
            this.txtAccount_ID = new GARRERIATextCom();
            this.cmdSelectAccount = new GARRERIAButton();
            this.chkClear = new GARRERIACheckCom();
            this.chProcessSubOrg = new GARRERIACheckCom();
            this.cmdUpdateUnpaidBalance = new GARRERIAButton();
            this.txtPr_Detail_ID = new GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BlankWidth = 2;
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Controls.Add(this.cboPeriod);
            this.groupBox.Controls.Add(this.txtAccount_ID);
            this.groupBox.Controls.Add(this.cmdSelectAccount);
            this.groupBox.Controls.Add(this.txtPr_Detail_ID);
            this.groupBox.Controls.Add(this.chkClear);
            this.groupBox.Controls.Add(this.chProcessSubOrg);
            this.groupBox.Controls.Add(this.cmdOK);
            this.groupBox.Controls.Add(this.cmdClose);
            this.groupBox.Controls.Add(this.cmdUpdateUnpaidBalance);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(380, 206);
            this.groupBox.TabIndex = 0;
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ số liệu:";
            this.cboPeriod.Location = new System.Drawing.Point(19, 29);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(343, 20);
            this.cboPeriod.TabIndex = 1;
            this.cboPeriod.Text = "Kỳ số liệu:";
            // 
            // cmdOK
            // 
            this.cmdOK.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdOK.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdOK.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdOK.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdOK.Appearance.Options.UseBackColor = true;
            this.cmdOK.Appearance.Options.UseFont = true;
            this.cmdOK.Appearance.Options.UseForeColor = true;
            this.cmdOK.HelpText = "";
            this.cmdOK.Location = new System.Drawing.Point(93, 140);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "Đồng ý";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_ButtonPressed);
            // 
            // cmdClose
            // 
            this.cmdClose.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdClose.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdClose.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdClose.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdClose.Appearance.Options.UseBackColor = true;
            this.cmdClose.Appearance.Options.UseFont = true;
            this.cmdClose.Appearance.Options.UseForeColor = true;
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.HelpText = "";
            this.cmdClose.Location = new System.Drawing.Point(193, 140);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 3;
            this.cmdClose.Text = "Bỏ qua";
            this.cmdClose.Click += new System.EventHandler(this.cmdCancel_ButtonPressed);
            // 
            // txtAccount_ID
            // 
            this.txtAccount_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_ID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAccount_ID.HelpText = "";
            this.txtAccount_ID.LabelText = "Tài khoản:";
            this.txtAccount_ID.Location = new System.Drawing.Point(19, 55);
            this.txtAccount_ID.Name = "txtAccount_ID";
            this.txtAccount_ID.Size = new System.Drawing.Size(313, 20);
            this.txtAccount_ID.TabIndex = 0x47;
            this.txtAccount_ID.Text = "Tài khoản:";
            // 
            // cmdSelectAccount
            // 
            this.cmdSelectAccount.HelpText = "";
            this.cmdSelectAccount.Location = new System.Drawing.Point(333, 55);
            this.cmdSelectAccount.Name = "cmdSelectAccount";
            this.cmdSelectAccount.Size = new System.Drawing.Size(29, 20);
            this.cmdSelectAccount.TabIndex = 0x48;
            this.cmdSelectAccount.Text = "...";
            this.cmdSelectAccount.Click += new System.EventHandler(this.cmdSelectAccount_Click);
            // 
            // chkClear
            // 
            this.chkClear.BackColor = System.Drawing.Color.Transparent;
            this.chkClear.HelpText = "";
            this.chkClear.LabelLenght = 78;
            this.chkClear.LabelText = "Xóa số liệu";
            this.chkClear.Location = new System.Drawing.Point(19, 108);
            this.chkClear.Name = "chkClear";
            this.chkClear.Size = new System.Drawing.Size(98, 22);
            this.chkClear.TabIndex = 0x49;
            this.chkClear.Text = "Xóa số liệu";
            // 
            // chProcessSubOrg
            // 
            this.chProcessSubOrg.BackColor = System.Drawing.Color.Transparent;
            this.chProcessSubOrg.HelpText = "";
            this.chProcessSubOrg.LabelLenght = 143;
            this.chProcessSubOrg.LabelText = "Chạy cho đơn vị con";
            this.chProcessSubOrg.Location = new System.Drawing.Point(169, 108);
            this.chProcessSubOrg.Name = "chProcessSubOrg";
            this.chProcessSubOrg.Size = new System.Drawing.Size(163, 22);
            this.chProcessSubOrg.TabIndex = 0x4A;
            this.chProcessSubOrg.Text = "Chạy cho đơn vị con";
            // 
            // cmdUpdateUnpaidBalance
            // 
            this.cmdUpdateUnpaidBalance.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdUpdateUnpaidBalance.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdUpdateUnpaidBalance.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cmdUpdateUnpaidBalance.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdUpdateUnpaidBalance.Appearance.Options.UseBackColor = true;
            this.cmdUpdateUnpaidBalance.Appearance.Options.UseFont = true;
            this.cmdUpdateUnpaidBalance.Appearance.Options.UseForeColor = true;
            this.cmdUpdateUnpaidBalance.HelpText = "";
            this.cmdUpdateUnpaidBalance.Location = new System.Drawing.Point(270, 166);
            this.cmdUpdateUnpaidBalance.Name = "cmdUpdateUnpaidBalance";
            this.cmdUpdateUnpaidBalance.Size = new System.Drawing.Size(84, 23);
            this.cmdUpdateUnpaidBalance.TabIndex = 0x4B;
            this.cmdUpdateUnpaidBalance.Text = "Cập nhật số dư";
            this.cmdUpdateUnpaidBalance.Click += new System.EventHandler(this.cmdUpdateUnpaidBalance_Click);
            // 
            // txtPr_Detail_ID
            // 
            this.txtPr_Detail_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_ID.HelpText = "";
            this.txtPr_Detail_ID.IsChanged = false;
            this.txtPr_Detail_ID.LabelText = "Khách hàng:";
            this.txtPr_Detail_ID.Location = new System.Drawing.Point(19, 81);
            this.txtPr_Detail_ID.Name = "txtPr_Detail_ID";
            this.txtPr_Detail_ID.Size = new System.Drawing.Size(343, 20);
            this.txtPr_Detail_ID.TabIndex = 0x4C;
            this.txtPr_Detail_ID.Text = "Khách hàng:";
            this.txtPr_Detail_ID.TextIDLength = 103;
            this.txtPr_Detail_ID.TextNameLength = 160;
            this.txtPr_Detail_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtPr_Detail_ID_Lookup);
            this.txtPr_Detail_ID.Leave += new System.EventHandler(this.txtPr_Detail_ID_Leave);
            // 
            // FrmAutoPayment
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(380, 206);
            this.Name = "FrmAutoPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tự động thanh toán chi tiếtcông nợ";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Custom Methods

        /// <summary>
        /// Loads the lookup source, fills the period combo and sets up the sub-organization
        /// checkbox; the constructor calls it once.
        /// </summary>
        private void SetControl()
        {
            //
            //Define Comobox Data
            //
            DataSet ds = new DataSet();
            // The filter 0=1 matches no rows, so ds receives the DM_PR_DETAIL structure with no
            // data.
            GARRERIAMain.TableManager.LoadLocalizedTable(ds, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            // Binds the lookup to that dataset with the filter 1=1, which places no limit on the
            // rows.
            txtPr_Detail_ID.Set(GARRERIAMain, ds, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1", false);

            //
            //load report Period
            //
            System.Collections.ArrayList reportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            // Period objects go straight into the combo; OK later casts SelectedItem back to
            // ReportPeriod.
            cboPeriod.Set(reportPeriod);
            // Preselects the first period; with the standard ComboBox this throws if
            // LoadReportPeriod returned an empty list.
            cboPeriod.ComboBox.SelectedIndex = 0;

            // The cast needs the system variable to be stored as a bool. The checkbox is shown and
            // checked only when the flag is false, matching the else branch in cmdOK_ButtonPressed
            // that reads it.
            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_FOR_SUB_ORGANIZATION"))
            {
                chProcessSubOrg.Visible = true;
                chProcessSubOrg.CheckBox.Checked = true;
            }
            else
                chProcessSubOrg.Visible = false;
        }
		#endregion

        #region Event Handlers
        /// <summary>
        /// Handles cmdClose; the same button is also CancelButton, so Escape closes the form as
        /// well.
        /// </summary>
        private void cmdCancel_ButtonPressed(object sender, System.EventArgs e)
        {
            this.Close();
        }
		//**********************************************************
		private void cmdOK_ButtonPressed(object sender, System.EventArgs e)
		{
			// Saves the user's organization so the finally block can restore it after the
			// child-organization loop changes it.
			string organizationID = GARRERIAMain.UserInfo.OrganizationID;
            try
            {
                //Load danh muc hach toan
                DataTable dmAccount = GARRERIAMain.TableManager.LoadTableWithFilter("DM_ACCOUNT", "ACTIVE=1");
                // Used both to build filters and for Rows.Find; Find needs a primary key on the
                // loaded table.
                DataTable dmOrganization = GARRERIAMain.TableManager.LoadTableWithFilter("DM_ORGANIZATION", "ACTIVE=1");
                string organizationFilter = string.Empty;

                // When this flag is true, the job runs once with a filter from
                // GetOrganizationFilter, and chProcessSubOrg is ignored.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_FOR_SUB_ORGANIZATION"))
                {
                    organizationFilter = GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, dmOrganization, GARRERIAMain.UserInfo.OrganizationID);
                    // Example: "131,,331" splits to "131", "", "331"; the empty entry is skipped
                    // by the checks below, and parts are not trimmed.
                    string[] accountIDList = txtAccount_ID.Textbox.EditValue.ToString().Split(',');

                    for (int i = 0; i < accountIDList.Length; i++)
                    {
                        #region Thanh toan cong no KH
                        // One account can pass both this test and the purchase test below. In that
                        // case both jobs run for it, sale first.
                        if (!accountIDList[i].Equals(string.Empty) && GARRERIA.ShareBusiness.Acc.Dm_Account.IsSalePayment(dmAccount, accountIDList[i]))
                        {
                            // The permission check runs for each qualifying account, just before
                            // that account's job is built.
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_PAYMENT, DataAction.ExecuteAction, string.Empty);

                            // Each account gets a new job with the selected period, the account,
                            // the current organization filter and the lookup ID.
                            GARRERIA.AccBusiness.Sale.SaleAutoPayment saleAutoPayment = new GARRERIA.AccBusiness.Sale.SaleAutoPayment(GARRERIAMain, (ReportPeriod)cboPeriod.ComboBox.SelectedItem,
                            accountIDList[i], organizationFilter, txtPr_Detail_ID.txtID.EditValue.ToString());

                            // The clear checkbox is read again for each job, so every job in one
                            // click sees the same value.
                            if (chkClear.CheckBox.Checked)
                                saleAutoPayment.Execute(true);
                            else
                                saleAutoPayment.Execute(false);
                        }
                        #endregion
                        #region Thanh toan cong no NCC
                        // Same pattern as the sale branch, using the purchase permission and
                        // PurchaseAutoPayment.
                        if (!accountIDList[i].Equals(string.Empty) && GARRERIA.ShareBusiness.Acc.Dm_Account.IsPurchasePayment(dmAccount, accountIDList[i]))
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PURCHASE_PAYMENT, DataAction.ExecuteAction, string.Empty);

                            GARRERIA.AccBusiness.Purchase.PurchaseAutoPayment purchaseAutoPayment = new GARRERIA.AccBusiness.Purchase.PurchaseAutoPayment(GARRERIAMain, (ReportPeriod)cboPeriod.ComboBox.SelectedItem,
                            accountIDList[i], organizationFilter, txtPr_Detail_ID.txtID.EditValue.ToString());

                            if (chkClear.CheckBox.Checked)
                                purchaseAutoPayment.Execute(true);
                            else
                                purchaseAutoPayment.Execute(false);
                        }
                        #endregion
                    }
                }
                else
                {
                    // Checked: repeats the work for every child organization plus the user's own.
                    // Unchecked: the else branch runs it only for the user's organization.
                    if (chProcessSubOrg.CheckBox.Checked)
                    {
                        List<string> lstChildOrg = GARRERIA.Base.Business.Dm_Organization.GetChildOrganizationArrayList(dmOrganization, GARRERIAMain.UserInfo.OrganizationID);
                        // Adds the user's own organization after its children, so it is processed
                        // last.
                        lstChildOrg.Add(GARRERIAMain.UserInfo.OrganizationID);
                        
                        foreach (string organzationID in lstChildOrg)
                        {
                            DataRow dr = dmOrganization.Rows.Find(organzationID);
                            // Only organizations found in the table whose IS_SUB_PR is 0 are
                            // processed. The unboxing cast needs that column to be Int16.
                            if (dr != null && (short)dr["IS_SUB_PR"] == 0)
                            {
                                // Switches the shared user organization for this pass; it stays
                                // switched for later passes until the finally block.
                                GARRERIAMain.UserInfo.OrganizationID = organzationID;
                                // Limits the jobs to the organizations returned by
                                // GetSubPRChildOrganizationList for this organization, written as
                                // an IN condition.
                                organizationFilter = "ORGANIZATION_ID in " + Functions.PopulateString(GARRERIA.Base.Business.Dm_Organization.GetSubPRChildOrganizationList(dmOrganization, organzationID));
                                string[] accountIDList = txtAccount_ID.Textbox.EditValue.ToString().Split(',');

                                for (int i = 0; i < accountIDList.Length; i++)
                                {
                                    #region Thanh toan cong no KH
                                    if (!accountIDList[i].Equals(string.Empty) && GARRERIA.ShareBusiness.Acc.Dm_Account.IsSalePayment(dmAccount, accountIDList[i]))
                                    {
                                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_PAYMENT, DataAction.ExecuteAction, string.Empty);

                                        GARRERIA.AccBusiness.Sale.SaleAutoPayment saleAutoPayment = new GARRERIA.AccBusiness.Sale.SaleAutoPayment(GARRERIAMain, (ReportPeriod)cboPeriod.ComboBox.SelectedItem,
                                        accountIDList[i], organizationFilter, txtPr_Detail_ID.txtID.EditValue.ToString());

                                        if (chkClear.CheckBox.Checked)
                                            saleAutoPayment.Execute(true);
                                        else
                                            saleAutoPayment.Execute(false);
                                    }
                                    #endregion
                                    #region Thanh toan cong no NCC
                                    if (!accountIDList[i].Equals(string.Empty) && GARRERIA.ShareBusiness.Acc.Dm_Account.IsPurchasePayment(dmAccount, accountIDList[i]))
                                    {
                                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PURCHASE_PAYMENT, DataAction.ExecuteAction, string.Empty);

                                        GARRERIA.AccBusiness.Purchase.PurchaseAutoPayment purchaseAutoPayment = new GARRERIA.AccBusiness.Purchase.PurchaseAutoPayment(GARRERIAMain, (ReportPeriod)cboPeriod.ComboBox.SelectedItem,
                                        accountIDList[i], organizationFilter, txtPr_Detail_ID.txtID.EditValue.ToString());

                                        if (chkClear.CheckBox.Checked)
                                            purchaseAutoPayment.Execute(true);
                                        else
                                            purchaseAutoPayment.Execute(false);
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same IS_SUB_PR test as the loop, but only for the user's own
                        // organization; if it fails, nothing runs and the completion message still
                        // shows.
                        DataRow dr = dmOrganization.Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
                        if (dr != null && (short)dr["IS_SUB_PR"] == 0)
                        {
                            // Uses the same IN condition as the loop, built for the user's own
                            // organization.
                            organizationFilter = "ORGANIZATION_ID in " + Functions.PopulateString(GARRERIA.Base.Business.Dm_Organization.GetSubPRChildOrganizationList(dmOrganization, GARRERIAMain.UserInfo.OrganizationID));
                            string[] accountIDList = txtAccount_ID.Textbox.EditValue.ToString().Split(',');

                            for (int i = 0; i < accountIDList.Length; i++)
                            {
                                #region Thanh toan cong no KH
                                if (!accountIDList[i].Equals(string.Empty) && GARRERIA.ShareBusiness.Acc.Dm_Account.IsSalePayment(dmAccount, accountIDList[i]))
                                {
                                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_PAYMENT, DataAction.ExecuteAction, string.Empty);

                                    GARRERIA.AccBusiness.Sale.SaleAutoPayment saleAutoPayment = new GARRERIA.AccBusiness.Sale.SaleAutoPayment(GARRERIAMain, (ReportPeriod)cboPeriod.ComboBox.SelectedItem,
                                    accountIDList[i], organizationFilter, txtPr_Detail_ID.txtID.EditValue.ToString());

                                    if (chkClear.CheckBox.Checked)
                                        saleAutoPayment.Execute(true);
                                    else
                                        saleAutoPayment.Execute(false);
                                }
                                #endregion
                                #region Thanh toan cong no NCC
                                if (!accountIDList[i].Equals(string.Empty) && GARRERIA.ShareBusiness.Acc.Dm_Account.IsPurchasePayment(dmAccount, accountIDList[i]))
                                {
                                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PURCHASE_PAYMENT, DataAction.ExecuteAction, string.Empty);

                                    GARRERIA.AccBusiness.Purchase.PurchaseAutoPayment purchaseAutoPayment = new GARRERIA.AccBusiness.Purchase.PurchaseAutoPayment(GARRERIAMain, (ReportPeriod)cboPeriod.ComboBox.SelectedItem,
                                    accountIDList[i], organizationFilter, txtPr_Detail_ID.txtID.EditValue.ToString());

                                    if (chkClear.CheckBox.Checked)
                                        purchaseAutoPayment.Execute(true);
                                    else
                                        purchaseAutoPayment.Execute(false);
                                }
                                #endregion
                            }
                        }
                    }
                }

                // Reached only when every job finishes; the first exception skips any remaining
                // accounts and organizations.
                GARRERIAMessageBox.ShowInfoMessage("MSG_OPERATION_COMPLETED");
            }
            catch (Exception ex)
            {
                // Jobs that already finished are not undone here.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                // Runs on success and on failure, so an exception in the middle of the loop cannot
                // leave UserInfo pointing at a child organization.
                GARRERIAMain.UserInfo.OrganizationID = organizationID;
            }
		}
		//*****************************************************
		private void cmdSelectAccount_Click(object sender, EventArgs e)
		{
			try
			{
				// Offers only active accounts with IS_PARENT=0 and writes the choice into the
				// account textbox.
				GetItems.GetList(GARRERIAMain, "DM_ACCOUNT", this.txtAccount_ID.Textbox, "ACTIVE = 1 AND IS_PARENT=0");
			}

			catch (Exception exception)
			{
				GARRERIAMain.ExceptionManager.ProcessException(exception);
			}
        }
        //***********************************************************
        private void cmdUpdateUnpaidBalance_Click(object sender, EventArgs e)
        {
            try
            {
                // Source rows are debit rows from balance_view whose account_id starts with 131,
                // limited by the organization filter.
                string sql = "select * from balance_view where account_id like '131%' and debit_credit='DEB' AND " + GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, null);
                var dataBalance = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "BALANCE_VIEW");

                DataSet paymentBalanceDataSet = new DataSet();
                // Loads existing PAYMENT_BALANCE rows dated before DayStartOfFirstYear within the
                // same organization filter; these are the rows to replace.
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PAYMENT_BALANCE  WHERE TRAN_DATE <" + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + " AND " + GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, null)), paymentBalanceDataSet, "PAYMENT_BALANCE");
                var dtPaymentBalance = paymentBalanceDataSet.Tables["PAYMENT_BALANCE"];
                foreach (DataRow row in dtPaymentBalance.Rows)
                {
                    // Logs the deletion before Delete, because reading a column of a deleted row
                    // throws DeletedRowInaccessibleException. The loaded rows are Unchanged, so
                    // Delete only marks them and the foreach is not disturbed.
                    Functions.LogDeleteData(GARRERIAMain, "PAYMENT_BALANCE", "PR_KEY_LEDGER", DbType.Guid, row["PR_KEY_LEDGER"]);
                    row.Delete();
                }

                foreach (DataRow row in dataBalance.Rows)
                {
                    DataRow paymentBalanceRow = dtPaymentBalance.NewRow();
                    // Each rebuilt row gets a new PR_KEY_LEDGER, the key used by the update and
                    // delete commands below.
                    paymentBalanceRow["PR_KEY_LEDGER"] = Guid.NewGuid();
                    paymentBalanceRow["PR_KEY"] = (Guid)row["PR_KEY"];
                    paymentBalanceRow["PR_KEY_DETAIL"] = (Guid)row["PR_KEY_DETAIL"];
                    paymentBalanceRow["Organization_ID"] = (string)row["Organization_ID"];
                    paymentBalanceRow["Tran_ID"] = (string)row["Tran_ID"];
                    // Transaction and payment dates are set one day before the source Tran_Date,
                    // while balance_date keeps it; for example, source day D gives D-1, D-1 and D.
                    paymentBalanceRow["Tran_Date"] = ((DateTime)row["Tran_Date"]).AddDays(-1);
                    paymentBalanceRow["PAYMENT_Date"] = ((DateTime)row["Tran_Date"]).AddDays(-1);
                    paymentBalanceRow["balance_date"] = (DateTime)row["Tran_Date"];//ngay cong no
                    paymentBalanceRow["TRAN_NO"] = string.Empty;
                    paymentBalanceRow["VAT_TRAN_NO"] = string.Empty;
                    paymentBalanceRow["DESCRIPTION"] = string.Empty;
                    paymentBalanceRow["COMMENTS"] = string.Empty;
                    paymentBalanceRow["DEBIT_CREDIT"] = GARRERIA.ShareBusiness.Acc.DebitCredit.DEB;
                    paymentBalanceRow["ACCOUNT_ID"] = (string)row["ACCOUNT_ID"];
                    paymentBalanceRow["ACCOUNT_ID_CONTRA"] = string.Empty;
                    paymentBalanceRow["Currency_ID"] = (string)row["Currency_ID"];
                    paymentBalanceRow["Exchange_Rate"] = (decimal)row["Exchange_Rate"];
                    // Set to 1 instead of being copied from the source row; every other amount and
                    // rate field is copied with a cast that needs non-null values of that type.
                    paymentBalanceRow["Exchange_Rate_EXTRA"] = 1;
                    paymentBalanceRow["amount"] = (decimal)row["amount"];
                    paymentBalanceRow["amount_orig"] = (decimal)row["amount_orig"];
                    paymentBalanceRow["amount_extra"] = (decimal)row["amount_extra"];
                    paymentBalanceRow["Pr_Detail_ID"] = (string)row["Pr_Detail_ID"];
                    paymentBalanceRow["Job_ID"] = (string)row["Job_ID"];
                    paymentBalanceRow["Item_ID"] = (string)row["Item_ID"];
                    paymentBalanceRow["PAYMENT_TERM_ID"] = string.Empty;
                    paymentBalanceRow["SBO_TRAN_ID"] = string.Empty;
                    paymentBalanceRow["SBO_TRAN_NO"] = string.Empty;
                    dtPaymentBalance.Rows.Add(paymentBalanceRow);
                }

                // Sends the marked deletions and the new inserts in a single UpdateDataSet call,
                // with commands keyed on PR_KEY_LEDGER.
                GARRERIAMain.DbMain.UpdateDataSet(paymentBalanceDataSet, "PAYMENT_BALANCE", GARRERIAMain.DbMain.CreateInsertCommand("PAYMENT_BALANCE", dtPaymentBalance, string.Empty), GARRERIAMain.DbMain.CreateUpdateCommand("PAYMENT_BALANCE", dtPaymentBalance, "PR_KEY_LEDGER", string.Empty), GARRERIAMain.DbMain.CreateDeleteCommand("PAYMENT_BALANCE", dtPaymentBalance, "PR_KEY_LEDGER"), UpdateBehavior.Standard);
                // AcceptChanges removes the deleted rows from the table, so the loop below sees
                // only the inserted rows.
                paymentBalanceDataSet.AcceptChanges();

                foreach (DataRow row in dtPaymentBalance.Rows)
                {
                    // Writes a log entry for each newly inserted row, the counterpart of the
                    // deletion logging above.
                    Functions.LogData(GARRERIAMain, "PAYMENT_BALANCE", "PR_KEY_LEDGER", DbType.Guid, row["PR_KEY_LEDGER"]);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        ///***********************************************************
        private void txtPr_Detail_ID_Lookup(object sender, EventArgs e)
        {
            // Errors from ProcessLookup go to ExceptionManager, so a failed lookup does not escape
            // the event handler.
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (GARRERIAException exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        //*********************************************************************************************
        private void txtPr_Detail_ID_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
            }
            catch (GARRERIAException exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        //*************************************************************************************
        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a dictionary table through GetTypeDicAcc;
            // GetFrmDicEditDetail does the same for the edit-detail form.
            return Systems.GetTypeDicAcc.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
        #endregion
    }
}

/*
 * Shows PRINTS rows for a date range in a grid, and opens or deletes the issue or receipt
 * transaction behind a row. The full constructor runs the steps in a fixed order. LoadData creates
 * an empty PRINTS table and the lookup tables, LoadFields describes the columns, and BindGrid
 * builds the grid on that table. SetControls then fills the period combo and the default dates,
 * and Filter loads the real rows. Picking a period copies its bounds into the date controls and
 * runs Filter again. LoadTransaction and DeleteTransaction find the row's TRAN_CLASS in the
 * SYS_TRAN lookup and use it to choose a form or a business manager.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;


using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;



using FrmPrints_Receipt = GARRERIA.AccUI.Prints.FrmPrints_Receipt;

#endregion
namespace GARRERIA.POSUI.Prints
{
	/// <summary>
	/// Listing form for the PRINTS table, built on FrmBase2Listing, which supplies the grid,
	/// toolbar and Tran_Id used here.
	/// </summary>
	public class FrmPrints_Listing : FrmBase2Listing
	{
		#region Khai bao cac bien cua form
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Period picker; choosing an entry copies its DayStart and DayEnd into the two date
        /// controls and reruns Filter.
        /// </summary>
        private GARRERIASingleComboCom cboDataPeriod;
        /// <summary>
        /// Lower bound of the Filter query. Filter unboxes EditValue as a DateTime, so it must
        /// already hold one when Filter runs.
        /// </summary>
        private GARRERIADateCom txtDay_Start;
        /// <summary>
        /// Upper bound of the Filter query; it is inclusive, since Filter compares with &lt;=.
        /// </summary>
        private GARRERIADateCom txtDay_End;
		
		#endregion 
		#region Khoi tao, load du lieu, dinh dang , kiem tra du lieu
		/// <summary>
		/// Only builds the controls. No data, fields or grid columns are loaded, so the form stays
		/// empty.
		/// </summary>
		public FrmPrints_Listing()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The order matters. BindGrid needs the DataTable from LoadData and the FieldCollection
		/// from LoadFields. Filter needs the dates that SetControls writes, so it must run after
		/// SetControls.
		/// </summary>
		public FrmPrints_Listing(GARRERIAMain ftsmain, bool Dialog) : base(ftsmain,null,string.Empty,string.Empty,Dialog)
		{
			InitializeComponent();
			// Serves as both the SQL table name and the DataSet table name in every query and
			// lookup below.
			this.TableName = "PRINTS";
			LoadData();
			LoadFields();
			BindGrid();
			ConfigGrid();
			LoadLayout();
			SetControls();
            Filter();
		}
		/// <summary>
		/// Hides the New button, so no record can be created from this listing.
		/// </summary>
		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}

		public override void LoadData()
		{
			this.DataSet = new DataSet();
            // The condition 1=0 returns no rows but still gives the column schema, including
            // PR_KEY copied as PR_KEY_CTU. This lets the grid be built before Filter loads data.
            this.SqlQuery = "select PR_KEY as PR_KEY_CTU, *  from PRINTS where 1=0 order by tran_date,tran_no";
       
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables go into the same DataSet as PRINTS and hold active rows only.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID,ITEM_CLASS_NAME", "ACTIVE=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
            // DM_ORGANIZATION is loaded without an active filter and with the parent column,
            // because Filter passes this table to GetOrganizationFilter.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
            // Only transactions of the two print classes are loaded. LoadTransaction and
            // DeleteTransaction look up a tran id here, and an id not found does nothing.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME,TRAN_CLASS", "active=1 AND (TRAN_CLASS='PRINTS_ISSUE' OR TRAN_CLASS='PRINTS_RECEIPT')");
		}

		public override void LoadFields()
		{
            // Rebuilt on each call. GetFieldInfo in BindGrid reads these entries, so every column
            // set there needs an entry here.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BATCH_NO", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISSUE_RECEIVE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_CTU", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_DETAIL", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_PRINTS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PRINTS_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERIE_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERI_END", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERI_QUANTITY", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERI_START", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPORT_TYPE_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", DbType.String, false));
		}

		public override void BindGrid()
		{
            Int32 DecimalQty = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
            Int32 DecimalPrice = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            Int32 DecimalPriceOrig = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG"));
            Int32 DecimalAmount = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
            Int32 DecimalAmountOrig = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));

            // CreateGrid must come before the Set*Column calls, and BindData must come last, after
            // every column is configured.
            grid.CreateGrid(this.DataSet, this.DataTable, this.TableName);
			
              
            this.grid.SetTextColumn(this.GetFieldInfo("BATCH_NO"), true);
            this.grid.SetTextColumn(this.GetFieldInfo("COMMENTS"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("EMPLOYEE_ID"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("ISSUE_RECEIVE"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(this.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(this.GetFieldInfo("PR_KEY_DETAIL"), false);
            grid.SetTextColumn(this.GetFieldInfo("PR_KEY_PRINTS"), false);
            grid.SetTextColumn(this.GetFieldInfo("PRINTS_ID"), false);
            // Serial bounds and quantity are shown as whole numbers, with 0 decimals.
            grid.SetNumberColumn(this.GetFieldInfo("SERI_END"), 0);
            grid.SetNumberColumn(this.GetFieldInfo("SERI_QUANTITY"), 0);
            grid.SetNumberColumn(this.GetFieldInfo("SERI_START"), 0);
            grid.SetDateColumn(this.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(this.GetFieldInfo("TRAN_ID"), false);
            grid.SetTextColumn(this.GetFieldInfo("TRAN_NO"), false);
            grid.SetTextColumn(this.GetFieldInfo("SERIE_NO"), false);
            grid.SetTextColumn(this.GetFieldInfo("EXPORT_TYPE_ID"), false);
            grid.SetTextColumn(this.GetFieldInfo("WAREHOUSE_ID"), false);
			
			grid.BindData();
			// Recalculates the footer summaries for the rows just bound.
			grid.ViewGrid.UpdateSummary();
		}
        public void SetControls()
			{
            // Fills the combo with the report periods and starts on the first entry.
            ArrayList datas = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, true);
            cboDataPeriod.Set(datas);
            cboDataPeriod.ComboBox.SelectedIndex = 0;
			// The DISPLAY_DATA_BY_YEAR setting picks the default range. When it is true, the range
			// is the year bounds held by GARRERIAMain. Otherwise it is the calendar month of
			// today; for a day in March that is the first to the last day of March.
			if (Convert.ToBoolean(this.GARRERIAMain.SystemVars.GetSystemVar("DISPLAY_DATA_BY_YEAR")) == true)
			{
                txtDay_Start.DateTime.EditValue = this.GARRERIAMain.DayStartOfCurrentYear;
                txtDay_End.DateTime.EditValue = this.GARRERIAMain.DayEndOfCurrentYear;
			}
			else
			{
                txtDay_Start.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                txtDay_End.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }
			}

		public override void Filter()
		{
            // Empties the rows but keeps the schema, so LoadDataSet refills the same table that
            // the grid is bound to.
            this.DataTable.Clear();
            // Both dates are formatted with Functions.ParseDate and joined into the SQL text, and
            // both bounds are inclusive.
            this.SqlQuery = "select PR_KEY as PR_KEY_CTU, * from " + this.TableName + " where tran_date >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " and tran_date <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue);
            DataTable dtOrg = this.DataSet.Tables["DM_ORGANIZATION"];
            // In multi-organization mode, when the user has an organization, rows are limited by a
            // filter built from the DM_ORGANIZATION lookup.
            if (this.GARRERIAMain.IsMultiOrganization && this.GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                this.SqlQuery += " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, dtOrg);
            }
            // Restricts rows to the base form's Tran_Id. Single quotes are doubled, so O'B becomes
            // O''B inside the literal.
            if (Tran_Id != string.Empty)
            {
                this.SqlQuery = this.SqlQuery + " and tran_id = '" + (Tran_Id == null ? null : Tran_Id.Replace("'", "''")) + "'";
            }
            if (this.GARRERIAMain.IsMultiOrganization && this.GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                this.SqlQuery = this.SqlQuery + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, dtOrg);
            }
            // Gives the same ordering as the schema query in LoadData.
            this.SqlQuery += " order by tran_date,tran_no";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), this.DataSet, this.TableName);
             // Takes the table again from the DataSet after the reload, then updates the grid
             // footers.
             this.DataTable = this.DataSet.Tables[this.TableName];
			this.grid.ViewGrid.UpdateSummary();
		}

		#endregion

        /// <summary>
        /// The key must be a boxed Guid, or the cast throws. A tran id missing from SYS_TRAN, or of
        /// another class, opens nothing. Each form is shown first and then told to update its
        /// display.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            DataRow dr = this.DataSet.Tables["SYS_TRAN"].Rows.Find(tranid);
            if (dr != null)
            {
                string tran_class = dr["TRAN_CLASS"].ToString();
                switch (tran_class)
                {
                    case "PRINTS_ISSUE":
                        FrmPrints_Issue frmprint_issue = new FrmPrints_Issue(this.GARRERIAMain, tranid, (Guid)key);
                        frmprint_issue.Show();
                        frmprint_issue.UpdateInfo();
                        break;
                    case "PRINTS_RECEIPT":
                        FrmPrints_Receipt frmprint_receipt = new FrmPrints_Receipt(this.GARRERIAMain, tranid, (Guid)key);
                        frmprint_receipt.Show();
                        frmprint_receipt.UpdateInfo();
                        break;

                }
            }
        }

		
		#region Tinh toan footer
		/// <summary>
		/// Reads the focused column and cell, then always sets an empty footer. An empty cell makes
		/// ToString throw, and the general catch passes that to ExceptionManager. GARRERIAException
		/// must be caught before Exception, because the broader catch would take it first.
		/// </summary>
		public override void SetTextFooter()
		{
			try
			{
				string currentColumnName = grid.CurrentColumnName.ToUpper();
				object o = grid.CurrentCellValue;
                String msg = o.ToString();
				{grid.SetTextFooter("");}
				grid.Refresh();
			}
			catch(GARRERIAException ex)
			{
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch(Exception ex)
			{
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion      
		#region User Event
		#region Event From
        /// <summary>
        /// Resolves the dictionary listing form type for a table name through the shared GetTypeDic
        /// helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Same lookup as above, but returns the dictionary detail-edit form type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion
        #region Event From
        #region Event cboDataPeriod_ComboChange
        /// <summary>
        /// The checks skip the case where the combo has no selection, meaning index -1. Errors go
        /// to ExceptionManager instead of leaving the event handler.
        /// </summary>
        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (this.cboDataPeriod != null && this.cboDataPeriod.ComboBox.SelectedIndex >= 0)
                {
                    ReportPeriod rp = (ReportPeriod)this.cboDataPeriod.ComboBox.SelectedItem;
                    txtDay_Start.DateTime.EditValue = rp.DayStart;
                    txtDay_End.DateTime.EditValue = rp.DayEnd;
                    Filter();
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
        #endregion

        /// <summary>
        /// Nothing happens unless the user answers Yes. The matching manager loads the transaction
        /// by key. Only when its first object's table comes back empty, meaning the transaction no
        /// longer exists, is the PRINTS row deleted. If the transaction is still there, nothing is
        /// deleted and no message is shown. Each manager is disposed after the check.
        /// </summary>
        public override void DeleteTransaction(string tranid, object key)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_DELETE_TRANSACTION_CONFIRM")) == System.Windows.Forms.DialogResult.Yes)
            {

                DataRow dr = this.DataSet.Tables["SYS_TRAN"].Rows.Find(tranid);
                if (dr != null)
                {
                    string tran_class = dr["TRAN_CLASS"].ToString();
                    switch (tran_class)
                    {
                        case "PRINTS_ISSUE":
                            POSBusiness.Prints.Prints_IssueManager prints_issue_mgr = new POSBusiness.Prints.Prints_IssueManager(this.GARRERIAMain, tranid);
                            prints_issue_mgr.LoadRecordWithPrkey(key);
                            if (prints_issue_mgr.ObjectList[0].DataTable.Rows.Count == 0)
                            {
                                this.DeleteData();
                            }
                            prints_issue_mgr.Dispose();
                            break;
                        case "PRINTS_RECEIPT":
                            POSBusiness.Prints.Prints_ReceiptManager prints_receipt_mgr = new POSBusiness.Prints.Prints_ReceiptManager(this.GARRERIAMain, tranid);
                            prints_receipt_mgr.LoadRecordWithPrkey(key);
                            if (prints_receipt_mgr.ObjectList[0].DataTable.Rows.Count == 0)
                            {
                                this.DeleteData();
                            }
                            prints_receipt_mgr.Dispose();
                            break;
                        case "POS_SALE":
                            POSBusiness.Sale.Pos_SaleManager prints_sale_mgr = new POSBusiness.Sale.Pos_SaleManager(this.GARRERIAMain, tranid);
                            prints_sale_mgr.LoadRecordWithPrkey(key);
                            if (prints_sale_mgr.ObjectList[0].DataTable.Rows.Count == 0)
                            {
                                this.DeleteData();
                            }
                            prints_sale_mgr.Dispose();
                            break;
                    }
                }
            }//end if

        }

        /// <summary>
        /// Deletes the grid's focused row, not a row looked up by key, so focus must be on the row
        /// the key came from. Filter then reloads the grid from the database.
        /// </summary>
        private void DeleteData()
        {
            POSBusiness.Prints.PrintsManager prs = new POSBusiness.Prints.PrintsManager(this.GARRERIAMain);
            prs.DeleteInData(this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle));
            this.Filter();
            
        }
		#endregion    
		#endregion

        /// <summary>
        /// Frees the designer container, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the period combo and the two date controls and places them in groupControl. It
        /// also connects ComboChange to cboDataPeriod_ComboChange.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboDataPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Appearance.Options.UseBackColor = true;
            this.groupControl.Controls.Add(this.cboDataPeriod);
            this.groupControl.Controls.Add(this.txtDay_Start);
            this.groupControl.Controls.Add(this.txtDay_End);
            this.groupControl.Size = new System.Drawing.Size(750, 80);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(760, 26);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(760, 445);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(760, 445);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(10, 0);
            this.palFill.Size = new System.Drawing.Size(750, 445);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 377);
            this.groupBottom.Size = new System.Drawing.Size(750, 68);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(750, 80);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(10, 445);
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 70;
            this.cboDataPeriod.LabelText = "Kỳ số liệu:";
            this.cboDataPeriod.Location = new System.Drawing.Point(6, 6);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(300, 20);
            this.cboDataPeriod.TabIndex = 25;
            this.cboDataPeriod.Text = "Kỳ số liệu:";
            this.cboDataPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDataPeriod_ComboChange);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 70;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(326, 6);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(143, 20);
            this.txtDay_Start.TabIndex = 23;
            this.txtDay_Start.Text = "Từ ngày:";
            // 
            // txtDay_End
            // 
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 60;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(475, 6);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(135, 20);
            this.txtDay_End.TabIndex = 24;
            this.txtDay_End.Text = "Đến ngày:";
            // 
            // FrmPrints_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 471);
            this.Name = "FrmPrints_Listing";
            this.Text = "FrmPrints_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

/*
 * Lists print-receipt rows from PRINTS_RECEIPT_VIEW in a grid limited to a date range, and opens
 * FrmPrints_Receipt dialogs to view, add or delete them. The full constructor loads the DataSet
 * and lookup tables, describes and binds the grid columns, fills the period combo and date boxes,
 * and then calls Filter to reload only rows in that range. Filter runs again when the form is
 * activated, when either date box loses focus and when a period is picked, so the grid follows the
 * two date boxes. Edit dialogs call back through RefreshList, and failures there go to the
 * exception manager.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.POSBusiness.Prints;
using FrmPrints_Receipt = GARRERIA.AccUI.Prints.FrmPrints_Receipt;

namespace GARRERIA.POSUI.Prints
{
    public class FrmPrints_Receipt_Listing : GARRERIA.Base.Forms.FrmBase2Listing
    {
        /// <summary>
        /// Set by LoadTransaction to the row of the first table whose first column text equals the
        /// key; it keeps its old value when no row matches.
        /// </summary>
        private DataRow drfound;
        private System.ComponentModel.IContainer components;
        #region Member

        private GARRERIASingleComboCom cboDataPeriod;
        private GARRERIADateCom txtDay_Start;
        private GARRERIADateCom txtDay_End;
        
        /// <summary>
        /// Used only to make the form Name distinct when no tran_id is given.
        /// </summary>
        private string mTran_sub_class = string.Empty;

        #endregion

        #region Init
        /// <summary>
        /// Builds the controls only; no data is loaded and Filter is not run.
        /// </summary>
        public FrmPrints_Receipt_Listing(GARRERIAMain ftsmain)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: InitializeComponent creates the date boxes that SetControls fills, and
        /// SetControls must run before Filter, because Filter casts the date box values to
        /// DateTime.
        /// </summary>
        public FrmPrints_Receipt_Listing(GARRERIAMain ftsmain, Prints_ReceiptManager mPrints_ReceiptManager, string tran_class,string tran_sub_class, string tran_id, bool Dialog)
            : base(ftsmain, mPrints_ReceiptManager, tran_class, tran_id, Dialog)
        {
            mTran_sub_class = tran_sub_class;
            InitializeComponent();

            TableName = "PRINTS_RECEIPT_VIEW";

            // tran_id wins over the sub class; for tran_id "PR01" the Name becomes
            // "FRMPRINTS_RECEIPT_LISTING_PR01".
            if (!string.IsNullOrEmpty(tran_id))
            {
                Name = Name.ToUpper() + "_" + tran_id;
            }
            else if (!string.IsNullOrEmpty(mTran_sub_class))
            {
                Name = Name.ToUpper() + "_" + mTran_sub_class;
            }

            // LoadData creates the DataSet and DataTable that BindGrid hands to the grid, so it
            // has to come first.
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();

            LoadLayout();
            SetControls();

            // Replaces the rows LoadData loaded, which had no date limit, with only the rows in
            // the date range.
            Filter();
        }

        #endregion

        #region Private Methods

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The New button is hidden when there is no transaction id or in LIST mode;
            // NewTransaction also does nothing without a Tran_Id.
            if (Tran_Id == string.Empty || Mode == FindMode.LIST)
            {
                toolbar.NewVisible = BarItemVisibility.Never;
            }
            else
            {
                toolbar.NewVisible = BarItemVisibility.Always;
            }
        }

        public override void LoadFields()
        {
            // The list is replaced on each call. PR_KEY_CTU is the only field added with the last
            // argument true.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_CTU", DbType.Currency, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_START", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_END", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_QUANTITY", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERIE_NO", DbType.String, false));



        }

        public override void BindGrid()
        {
            // The grid is built on the DataSet and DataTable from LoadData, so those must be set
            // before this runs.
            grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetNumberColumn(GetFieldInfo("PR_KEY_CTU"), 0);
            grid.SetTextColumn(GetFieldInfo("TRAN_ID"));
            grid.SetDateColumn(GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(GetFieldInfo("TRAN_NO"));
            grid.SetTextColumn(GetFieldInfo("WAREHOUSE_ID"));
            grid.SetTextColumn(GetFieldInfo("ORGANIZATION_ID"));
            grid.SetTextColumn(GetFieldInfo("COMMENTS"));

            grid.SetNumberColumn(GetFieldInfo("PR_KEY"), 0);
            grid.SetNumberColumn(GetFieldInfo("FR_KEY"), 0);
            grid.SetNumberColumn(GetFieldInfo("LIST_ORDER"), 0);
            grid.SetTextColumn(GetFieldInfo("PRINTS_ID"));
            grid.SetTextColumn(GetFieldInfo("SERIE_NO"));
            grid.SetTextColumn(GetFieldInfo("UNIT_ID"));
            grid.SetNumberColumn(GetFieldInfo("SERI_START"), 0);
            grid.SetNumberColumn(GetFieldInfo("SERI_END"), 0);
            grid.SetNumberColumn(GetFieldInfo("SERI_QUANTITY"), 0);
            grid.SetNumberColumn(GetFieldInfo("QUANTITY"), 0);
            grid.SetNumberColumn(GetFieldInfo("UNIT_PRICE"), 0);
            grid.SetNumberColumn(GetFieldInfo("AMOUNT"), 0);
            grid.SetTextColumn(GetFieldInfo("PRINTS_NAME"));
            grid.SetTextColumn(GetFieldInfo("UNIT_NAME"));
            grid.SetTextColumn(GetFieldInfo("EMPLOYEE_ID"));
            grid.SetTextColumn(GetFieldInfo("SERIE_NO"));
            
            grid.BindData();
            // Recomputes the grid summaries after binding.
            grid.ViewGrid.UpdateSummary();
        }

        public void SetControls()
        {
            // The period list comes from ReportPeriod and its first entry is selected. The date
            // boxes are then set directly below.
            System.Collections.ArrayList relatePeriodList = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cboDataPeriod.Set(relatePeriodList);
            cboDataPeriod.ComboBox.SelectedIndex = 0;

            // The system variable is cast straight to Boolean, so it must exist and hold a bool,
            // or the cast throws. When it is false the range is the first to the last day of the
            // current calendar month.
            bool isDisplayDataByYear = (Boolean)GARRERIAMain.SystemVars.GetSystemVar("DISPLAY_DATA_BY_YEAR");
            if (isDisplayDataByYear)
            {
                txtDay_Start.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
                txtDay_End.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
            }
            else
            {
                txtDay_Start.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                txtDay_End.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }

        }

        public override void Filter()
        {
            // Empties the table first so rows from the previous range do not stay next to the
            // reloaded ones.
            DataTable.Clear();
            // Both bounds are inclusive. The casts throw if a date box holds no DateTime.
            SqlQuery = "select * from " + TableName + " where tran_date >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue)
                        + " and tran_date <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue);

            // The organization condition is added only in multi-organization mode for a user with
            // an organization. It reads the DM_ORGANIZATION table that LoadData put into DataSet.
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                SqlQuery += " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]);
            }

            if (Tran_Id != string.Empty)
            {
                // Single quotes are doubled so the id stays one SQL literal, e.g. O'K becomes
                // O''K.
                SqlQuery += " and tran_id='" + Tran_Id.Replace("'", "''") + "'";
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            grid.ViewGrid.UpdateSummary();
        }

        public override void LoadData()
        {
            // A new DataSet is created on each call. The first query is limited only by the
            // IdManager condition for the user's organization, not by date.
            DataSet = new DataSet();

            SqlQuery = "select * from " + TableName + " where 1=1";
            SqlQuery += " and " + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];


            // Without an ObjectManager the lookup tables are read from the database. Otherwise
            // they are copied from the manager's DataSet, because a DataTable can belong to only
            // one DataSet and adding the original would throw.
            if (ObjectManager == null)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "ACTIVE=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
            else
            {
                DataSet.Tables.Add(ObjectManager.DataSet.Tables["HR_EMPLOYEE_INFO"].Copy());
                DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_WAREHOUSE"].Copy());
                DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_ORGANIZATION"].Copy());
            }
        }

        #endregion

        /// <summary>
        /// Handler given to each edit dialog. It passes the event args to the one-argument
        /// RefreshList and sends any exception to the exception manager, so the exception does not
        /// escape into the dialog that raised the event.
        /// </summary>
        private void RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// Finds the row by comparing the key's text with each row's first column. The dialog needs
        /// the key to be a boxed Guid, or the cast throws.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            foreach (DataRow drow in DataSet.Tables[0].Rows)
            {
                if (key.ToString() == drow[0].ToString())
                {
                    drfound = drow;
                    break;
                }
            }
            FrmPrints_Receipt frm = new FrmPrints_Receipt(GARRERIAMain, "PRINTS_RECEIPT", (Guid)key);
            frm.RefreshList += new RefreshListHandler(RefreshList);
            // MdiParent is cleared because ShowDialog throws on an MDI child form.
            frm.MdiParent = null;
            frm.UpdateInfo();
            frm.ShowDialog();

        }

        public override void NewTransaction()
        {
            // Uses the same Tran_Id condition that LoadLayout uses to show the New button.
            if (Tran_Id != string.Empty)
            {
                FrmPrints_Receipt frm = new FrmPrints_Receipt(GARRERIAMain, "PRINTS_RECEIPT", "PRINTS_RECEIPT");
                frm.RefreshList += new RefreshListHandler(RefreshList); 
                frm.MdiParent = null;
                frm.NewRecord();
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Reloads on each activation, so changes saved in a closed dialog show up in the grid.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
           Filter();
        }

        /// <summary>
        /// Asks for confirmation first. A separate manager loads the record with the key cast to
        /// decimal. It deletes and refilters only when the first object's table found a row, and
        /// the manager is disposed whether or not a row was found.
        /// </summary>
        public override void DeleteTransaction(string tranid, object key)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_DELETE_TRANSACTION_CONFIRM")) == DialogResult.Yes)
            {
                Prints_ReceiptManager objectManager = new Prints_ReceiptManager(GARRERIAMain, tranid);
                
                objectManager.LoadRecordWithPrkey((decimal)key);
                if (objectManager.ObjectList[0].DataTable.Rows.Count > 0)
                {
                    objectManager.DeleteData();
                    Filter();
                }
                objectManager.Dispose();
                objectManager = null;
            }
        }

        /// <summary>
        /// Maps a table name to its list form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// A selected period copies its start and end into the date boxes and then reloads. A
        /// SelectedIndex of -1 is ignored.
        /// </summary>
        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (cboDataPeriod != null && cboDataPeriod.ComboBox.SelectedIndex >= 0)
                {
                    ReportPeriod relatePeriod = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;

                    txtDay_Start.DateTime.EditValue = relatePeriod.DayStart;
                    txtDay_End.DateTime.EditValue = relatePeriod.DayEnd;
                    Filter();
                }
            }
            catch (GARRERIAException fex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        
        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Adds the period combo and the two date boxes to groupControl, and wires ComboChange and
        /// both Leave events to the handlers that call Filter.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboDataPeriod = new GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIADateCom();
            this.txtDay_End = new GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Controls.Add(this.cboDataPeriod);
            this.groupControl.Controls.Add(this.txtDay_Start);
            this.groupControl.Controls.Add(this.txtDay_End);
            this.groupControl.NoBorderColor = true;
            this.groupControl.Size = new System.Drawing.Size(580, 34);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(580, 36);
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 62);
            this.groupGrid.Size = new System.Drawing.Size(580, 252);
            // 
            // groupBottom
            // 
            this.groupBottom.NoBorderColor = true;
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 70;
            this.cboDataPeriod.LabelText = "Kỳ số liệu:";
            this.cboDataPeriod.Location = new System.Drawing.Point(12, 6);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(189, 20);
            this.cboDataPeriod.TabIndex = 17;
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
            this.txtDay_Start.Location = new System.Drawing.Point(210, 6);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(146, 20);
            this.txtDay_Start.TabIndex = 15;
            this.txtDay_Start.Text = "Từ ngày:";
            this.txtDay_Start.Leave += new System.EventHandler(this.txtDay_Start_Leave);
            // 
            // txtDay_End
            // 
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 70;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(368, 6);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(146, 20);
            this.txtDay_End.TabIndex = 16;
            this.txtDay_End.Text = "Đến ngày:";
            this.txtDay_End.Leave += new System.EventHandler(this.txtDay_End_Leave);
            // 
            // FrmPrints_Receipt_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 382);
            this.Name = "FrmPrints_Receipt_Listing";
            this.Text = "FrmPrints_Receipt_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Reloads when focus leaves the box, so a typed date takes effect only then. The reload
        /// happens even if the value did not change.
        /// </summary>
        private void txtDay_End_Leave(object sender, EventArgs e)
        {
            Filter();
        }

        /// <summary>
        /// Same as the end date: leaving the box runs Filter with the current range.
        /// </summary>
        private void txtDay_Start_Leave(object sender, EventArgs e)
        {
            Filter();
        }

    }

}

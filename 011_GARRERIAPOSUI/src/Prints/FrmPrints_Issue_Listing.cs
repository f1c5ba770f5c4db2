/*
 * Shows print issue records from PRINTS_ISSUE_VIEW in a grid, limited to a chosen date range. It
 * opens an editor dialog for new or existing records and deletes records after the user confirms.
 * The full constructor runs a fixed order: it loads the data and lookup tables, builds the field
 * list, binds the grid, sets the default period and then runs the first date-filtered query.
 * Filter runs the query again each time the form is activated, when either date editor loses focus
 * and when a period is picked. Each run replaces the rows in DataTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Prints;

namespace GARRERIA.POSUI.Prints
{
    public class FrmPrints_Issue_Listing : FrmBase2Listing
    {
        /// <summary>
        /// Set by LoadTransaction to the row whose first column matches the key being edited.
        /// </summary>
        private DataRow drfound;
        private IContainer components;
        private GARRERIASingleComboCom cboDataPeriod;
        private GARRERIADateCom txtDay_Start;
        private GARRERIADateCom txtDay_End;
        /// <summary>
        /// Used only to suffix the form name when no tran_id is given.
        /// </summary>
        private string mTran_sub_class = string.Empty;
        
        #region CTOR
        /// <summary>
        /// Only builds the controls; no base arguments are passed and no data is loaded.
        /// </summary>
        public FrmPrints_Issue_Listing(GARRERIAMain ftsmain)
        {
            InitializeComponent();
        }

        /// <summary>
        /// TableName must be set before LoadData and LoadFields, because both build on it.
        /// InitializeComponent sets Name, so tran_id "X" gives "FRMPRINTS_ISSUE_LISTING_X". tran_id
        /// wins over tran_sub_class when both are given.
        /// </summary>
        public FrmPrints_Issue_Listing(GARRERIAMain ftsmain, Prints_IssueManager mPrints_IssueManager, string tran_class,string tran_sub_class, string tran_id, bool Dialog)
            : base(ftsmain, mPrints_IssueManager, tran_class, tran_id, Dialog)
        {
            mTran_sub_class = tran_sub_class;
            InitializeComponent();
            TableName = "PRINTS_ISSUE_VIEW";
            if (!string.IsNullOrEmpty(tran_id))
            {
                this.Name = Name.ToUpper() + "_" + tran_id;
            }
            else if (!string.IsNullOrEmpty(mTran_sub_class))
            {
                this.Name = Name.ToUpper() + "_" + mTran_sub_class;
            }
            // LoadData must come before BindGrid, because the employee and warehouse combo columns
            // read the lookup tables that LoadData adds.
            LoadData();
            LoadFields();
            BindGrid();

            ConfigGrid();
            LoadLayout();
            SetControls();
            Filter();
        }

        #endregion
        #region Override Functions

        /// <summary>
        /// The New button is hidden when there is no Tran_Id or the form is in LIST mode, which
        /// matches NewTransaction doing nothing without a Tran_Id.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (Tran_Id == string.Empty || Mode == FindMode.LIST )
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// loading fields info
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on each call. BindGrid looks every column up here by name, so
            // each name must also be a column of the view.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BATCH_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_CTU", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_END", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_QUANTITY", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERI_START", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERIE_NO", DbType.String, false));
            
        }

        public override void BindGrid()
        {
            // Each GetFieldInfo call needs a matching entry from LoadFields. The two combo columns
            // keep the ID as the value and show the name from the lookup table.
            grid.CreateGrid(DataSet, DataTable, TableName);
            grid.SetTextColumn(GetFieldInfo("BATCH_NO"), true);
            grid.SetTextColumn(GetFieldInfo("COMMENTS"), false);
            grid.SetComboMultiColumn(GetFieldInfo("EMPLOYEE_ID"), DataSet.Tables["HR_EMPLOYEE_INFO"], "EMPLOYEE_NAME", "EMPLOYEE_ID", ComboComType.NameOnly, false);
            grid.SetTextColumn(GetFieldInfo("FR_KEY"), false);
            grid.SetNumberColumn(GetFieldInfo("LIST_ORDER"),0);
            grid.SetTextColumn(GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(GetFieldInfo("PR_KEY_CTU"), false);
            grid.SetTextColumn(GetFieldInfo("PRINTS_ID"), false);
            grid.SetTextColumn(GetFieldInfo("PRINTS_NAME"), false);
            grid.SetTextColumn(GetFieldInfo("SERIE_NO"), false);
            grid.SetNumberColumn(GetFieldInfo("SERI_END"),0);
            grid.SetNumberColumn(GetFieldInfo("SERI_QUANTITY"),0);
            grid.SetNumberColumn(GetFieldInfo("SERI_START"),0);
            grid.SetDateColumn(GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(GetFieldInfo("TRAN_ID"), false);
            grid.SetTextColumn(GetFieldInfo("TRAN_NO"), false);
            grid.SetTextColumn(GetFieldInfo("UNIT_ID"), false);
            grid.SetComboMultiColumn(GetFieldInfo("WAREHOUSE_ID"), DataSet.Tables["DM_WAREHOUSE"], "WAREHOUSE_NAME", "WAREHOUSE_ID", ComboComType.NameOnly, false);
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }

        public void SetControls()
        {
            // The date editors are set after the period selection, so when this method ends they
            // hold the current year or the current month, whatever period is selected.
            ArrayList lst = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cboDataPeriod.Set(lst);
            cboDataPeriod.ComboBox.SelectedIndex = 0;
            if ((Boolean)GARRERIAMain.SystemVars.GetSystemVar("DISPLAY_DATA_BY_YEAR"))
            {
                txtDay_Start.DateTime.EditValue = this.GARRERIAMain.DayStartOfCurrentYear;
                txtDay_End.DateTime.EditValue = this.GARRERIAMain.DayEndOfCurrentYear;
            }
            else
            {
                // Uses today's month and year, so the range covers the whole current month as
                // computed by Functions.
                txtDay_Start.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                txtDay_End.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }
        }

        /// <summary>
        /// do filter
        /// 10-08-2007
        /// </summary>
        public override void Filter()
        {


            // Without a complete date range there is nothing to query, so the current rows are kept.
            if (!(txtDay_Start.DateTime.EditValue is DateTime) || !(txtDay_End.DateTime.EditValue is DateTime))
            {
                return;
            }
            // Rows from the previous range are cleared before the new query loads into the same
            // table name.
            DataTable.Clear();
            // Both bounds are inclusive. The date editors must already hold DateTime values, or
            // no query runs, which is why SetControls runs before Filter in the constructor.
            SqlQuery = "select * from " + this.TableName + " where tran_date >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " and tran_date <= " +
                Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue);

            if (Tran_Id != string.Empty)
            {
                // Single quotes in Tran_Id are doubled, so O'K becomes 'O''K' inside the SQL
                // literal.
                SqlQuery += " and tran_id='" + Tran_Id.Replace("'", "''") + "'";
            }

            // Added only for multi-organization setups where the user has an organization; it uses
            // the DM_ORGANIZATION table loaded in LoadData.
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                SqlQuery += " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]);
            }
            
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            // DataTable is read again from the DataSet after the load, so it refers to the table
            // that now holds the results.
            DataTable = DataSet.Tables[TableName];
            
            grid.ViewGrid.UpdateSummary();
        }

        

        /// <summary>
        /// loading data
        /// </summary>
        public override void LoadData()
        {
            // A new DataSet is built on each call. The main query is narrowed by the IdManager
            // condition for the user's organization. Lookup tables come either from the database
            // or from ObjectManager.
            DataSet = new DataSet();
            // "1=1" lets every later condition be appended with a leading "and".
            SqlQuery = "select * from " + TableName + " where 1=1";
            SqlQuery += " and " + GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            if (ObjectManager == null)
            {
                // Only active warehouses and employees are loaded; all organizations are loaded,
                // because the organization filter in Filter reads from this table.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "ACTIVE=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
            else
            {
                // Copies are needed because a DataTable that already belongs to ObjectManager's
                // DataSet cannot be added to a second DataSet.
                DataSet.Tables.Add(ObjectManager.DataSet.Tables["HR_EMPLOYEE_INFO"].Copy());
                DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_WAREHOUSE"].Copy());
                DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_ORGANIZATION"].Copy());

            }

        }
        #endregion
        /// <summary>
        /// Refresh user's collection
        /// 12-08-2007
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshList(object sender, RefreshListEventArgs e)
        {
            // Raised by the editor dialog. Errors are passed to ExceptionManager so they do not
            // reach the dialog that raised the event.
            try
            {
                RefreshList(e);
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
        /// loading transaction for editing
        /// 04-09-2007
        /// </summary>
        /// <param name="tranid"></param>
        /// <param name="key"></param>
        public override void LoadTransaction(string tranid, object key)
        {
            // Tables[0] is the TableName table, because LoadData loads it first. Keys are compared
            // as strings against the first column.
            foreach (DataRow dtr in DataSet.Tables[0].Rows)
            {
                if (key.ToString() == dtr[0].ToString())
                {
                    drfound = dtr;
                    break;
                }
            }
            // key must be a boxed Guid here, or the cast throws.
            FrmPrints_Issue frm = new FrmPrints_Issue(this.GARRERIAMain, "PRINTS_ISSUE", (Guid)key);
            frm.RefreshList += new RefreshListHandler(RefreshList);
            // MdiParent is cleared because a form that is an MDI child cannot be shown with
            // ShowDialog.
            frm.MdiParent = null;
            frm.UpdateInfo();
            frm.ShowDialog();
        }

        /// <summary>
        /// open a new form in order to: new transaction
        /// 04-09-2007
        /// </summary>
        public override void NewTransaction()
        {
            // Without a Tran_Id nothing opens, which matches the hidden New button in LoadLayout.
            if (Tran_Id != string.Empty)
            {
                FrmPrints_Issue frm = new FrmPrints_Issue(this.GARRERIAMain, "PRINTS_ISSUE", "PRINTS_ISSUE");
                frm.RefreshList += new RefreshListHandler(RefreshList);
                frm.MdiParent = null;
                frm.NewRecord();
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// This is an other version of On-Activate
        /// 06-09-2007
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivated(EventArgs e)
        {
            // Filter runs again on each activation, so closing an editor dialog reloads the grid
            // with the current date range.
            this.Filter();
        }
        #region Implement abstract methods
       
        /// <summary>
        /// delete a transaction
        /// 04-09-2007
        /// </summary>
        /// <param name="tranid"></param>
        /// <param name="key"></param>
        public override void DeleteTransaction(string tranid, object key)
        {
            // The record is deleted only if the load by key finds a row, and then the grid is
            // requeried. The manager is disposed in both cases. Here key must be a boxed decimal.
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_DELETE_TRANSACTION_CONFIRM")) == DialogResult.Yes)
            {
                Prints_IssueManager tranmng = new Prints_IssueManager(GARRERIAMain, tranid);
                tranmng.LoadRecordWithPrkey((decimal)key);
                if (tranmng.ObjectList[0].DataTable.Rows.Count > 0)
                {

                    tranmng.DeleteData();
                    Filter();
                }

                tranmng.Dispose();
                tranmng = null;
            }
        }

        /// <summary>
        /// Get form dictionary list
        /// 10-08-2007
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // The lookup is delegated to GetTypeDic by table name.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion



        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The new period's bounds are written to both editors before Filter runs, so the
                // query uses them. An index of -1 (no selection) leaves the range unchanged.
                if (cboDataPeriod != null && cboDataPeriod.ComboBox.SelectedIndex >= 0)
                {
                    ReportPeriod data = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;
                    txtDay_Start.DateTime.EditValue = data.DayStart;
                    txtDay_End.DateTime.EditValue = data.DayEnd;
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

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose and one exists, then
            // lets the base form release the rest.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cboDataPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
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
            // FrmPrints_Issue_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 382);
            this.Name = "FrmPrints_Issue_Listing";
            this.Text = "FrmPrints_Issue_Listing";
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
        /// Leaving the editor runs the query again. If either date is not a DateTime, Filter
        /// returns and the current rows stay.
        /// </summary>
        private void txtDay_End_Leave(object sender, EventArgs e)
        {
            Filter();
        }

        /// <summary>
        /// The same as for the end date: the query runs again on leave, with the same guard in
        /// Filter.
        /// </summary>
        private void txtDay_Start_Leave(object sender, EventArgs e)
        {
            Filter();
        }
    }
}

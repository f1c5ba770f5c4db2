/*
 * Lists hotel payment records from HT_PAYMENT_VIEW in a grid, limited by the organization filter,
 * a date range and, when a transaction id is given, that id. The constructor first loads an empty
 * copy of the view to get its columns. It then declares the fields, builds the grid and layout,
 * and fills the period combo and date editors. Only after that does it call Filter, which reads
 * those editors back as dates. Filter runs again whenever the form is activated, the period
 * changes, a date editor is left or a delete succeeds, while double-click, New and Delete work
 * through FrmHt_Payment and Ht_PaymentManager.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Business;
using GARRERIA.ShareUI.Common;
using System.Collections;
namespace GARRERIA.HotelUI.Hotel
{
    public partial class FrmHt_Payment_Listing : FrmBase2Listing
    {
        public FrmHt_Payment_Listing()
        {
            InitializeComponent();
        }
        private string mTran_sub_class = string.Empty;
        public FrmHt_Payment_Listing(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.HotelBusiness.Hotel.Ht_PaymentManager ht_paymentmanager, string tran_class, string tran_sub_class, string tran_id, bool Dialog):
            base(ftsmain, ht_paymentmanager, tran_class, tran_id, Dialog)
        {
            mTran_sub_class = string.Empty;
            mTran_sub_class = tran_sub_class;
            InitializeComponent();

            //Khai bao danh muc chinh

            this.TableName = "HT_PAYMENT_VIEW";

            // The tran_id, or the sub class when the id is empty, is appended to the upper-cased
            // form name, e.g. tran_id "HT_PAYMENT" gives "FRMHT_PAYMENT_LISTING_HT_PAYMENT", so
            // listings opened for different ids get different names.
            if (!string.IsNullOrEmpty(tran_id))
            {
                this.Name = this.Name.ToUpper() + "_" + tran_id;
            }
            else if(!string.IsNullOrEmpty(mTran_sub_class))
            {
                this.Name = this.Name.ToUpper() + "_" + mTran_sub_class;
            }

            //Ham Load DataSet
            LoadData();
            //Ham Truyen FieldCollection            
            LoadFields();
            //Tao luoi
            BindGrid();
            //Ham tao the luoi
            ConfigGrid();
            //Tao layout
            LoadLayout();

            // SetControls must run before Filter, because Filter casts both date editors' values
            // to DateTime and they are empty until this call fills them.
            SetControls();

            //Load du lieu
            Filter();
        }

        #region LoadLayout - Ham linh hoat cho moi control
        /// <summary>
        /// The New button is hidden when the listing has no transaction id or was opened in find
        /// mode, which matches NewTransaction doing nothing without an id.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if (this.Tran_Id == string.Empty || this.Mode == FindMode.FIND)
            {
                toolbar.NewVisible = BarItemVisibility.Never;
            }
            else
            {
                toolbar.NewVisible = BarItemVisibility.Always;
            }
        }

        #endregion

        #region - LoadData
        /// <summary>
        /// Ham tao Table de dua du lieu vao table
        /// </summary>
        public override void LoadData()
        {
            //lay DataSet
            this.DataSet = new DataSet();

            // The 1=0 condition returns no rows, so this query only brings in the view's columns;
            // the rows come later from Filter.
            this.SqlQuery = "select * from " + this.TableName + " where 1=0 order by TRAN_DATE,TRAN_NO";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), this.DataSet, this.TableName);

            //Lay Datatable cua DataSet
            this.DataTable = this.DataSet.Tables[this.TableName];
            //Danh muc dung chung hoac Table cap 2

            if (this.ObjectManager == null)
            {
                // The DM_PR_DETAIL lookup, limited to ACTIVE=1 rows, is what SetTextFooter reads;
                // it comes from the table manager when there is no object manager or when the
                // manager's DataSet lacks it.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,REC_PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,PHONE,FAX,EMAIL,PR_ACCOUNT_ID,PRICE_LEVEL_ID,IS_NONE_VAT ", "ACTIVE=1");
            }
            else
            {
                if (this.ObjectManager.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,REC_PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_CLASS_ID,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,PHONE,FAX,EMAIL,PR_ACCOUNT_ID,PRICE_LEVEL_ID,IS_NONE_VAT ", "ACTIVE=1");
                }
                else
                {
                    // A copy is added because a DataTable can belong to only one DataSet, and
                    // adding the manager's own table would throw.
                    this.DataSet.Tables.Add(this.ObjectManager.DataSet.Tables["DM_PR_DETAIL"].Copy());
                }
            }
        }
        #endregion

        #region - LoadFields
        /// <summary>
        /// Ham chua cac fields
        /// </summary>
        public override void LoadFields()
        {
            //khai bao FieldCollection
            this.FieldCollection = new List<FieldInfo>();

            // Each field is registered against HT_PAYMENT_VIEW with its data type. BindGrid
            // fetches them by name through GetFieldInfo, so any column shown in the grid must be
            // listed here first.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BILLING_NO", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BILLING_DATE", System.Data.DbType.Date, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTACT_PERSON", System.Data.DbType.String, false));

            // USER_ID is declared here but gets no column in BindGrid.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", System.Data.DbType.String, false));
            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_TOTAL", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", System.Data.DbType.String, false));
        }
        #endregion

        #region - BindGrid
        public override void BindGrid()
        {
            // Columns are built on the still empty table from LoadData; Filter later fills this
            // DataSet's HT_PAYMENT_VIEW table with rows.
            grid.CreateGrid(this.DataSet, this.DataTable, this.TableName);

            grid.SetTextColumn(this.GetFieldInfo("TRAN_ID"), true);
            grid.SetTextColumn(this.GetFieldInfo("TRAN_NO"), false);
            grid.SetDateColumn(this.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(this.GetFieldInfo("BILLING_NO"), false);
            grid.SetDateColumn(this.GetFieldInfo("BILLING_DATE"));

            grid.SetTextColumn(this.GetFieldInfo("PR_DETAIL_ID"), true);
            grid.SetTextColumn(this.GetFieldInfo("CONTACT_PERSON"), false);
            grid.SetTextColumn(this.GetFieldInfo("ADDRESS"), false);

            // Both amount columns use the number format given by GARRERIAMain.TPSTVND.
            grid.SetNumberColumn(this.GetFieldInfo("AMOUNT_TOTAL"), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(this.GetFieldInfo("AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetTextColumn(this.GetFieldInfo("COMMENTS"), false);

            grid.BindData();
            // This recomputes the footer totals for the current rows, as Filter also does after
            // each reload.
            grid.ViewGrid.UpdateSummary();
        }
        #endregion

        #region - SetControls
        public void SetControls()
        {
            ArrayList r = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, true);
            cboDataPeriod.Set(r);
            cboDataPeriod.ComboBox.SelectedIndex = 0;

            // The default range is the whole current year when the DISPLAY_DATA_BY_YEAR system
            // variable is true, and the current calendar month otherwise; e.g. on any day in March
            // it runs from the first to the last day of March.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("DISPLAY_DATA_BY_YEAR"))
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
        #endregion

        #region - Filter
        public override void Filter()
        {
            // The rows are cleared first so that a reload replaces the list instead of adding to
            // it.
            this.DataTable.Clear();
            // Both dates are inclusive bounds formatted into the SQL text by Functions.ParseDate.
            // The organization condition is built from the DM_ORGANIZATION table in this DataSet.
            this.SqlQuery = "select * from " + this.TableName
                            + " where " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"])
                            + " and tran_date >= " + Functions.ParseDate((DateTime)txtDay_Start.DateTime.EditValue) + " and tran_date <= " + Functions.ParseDate((DateTime)txtDay_End.DateTime.EditValue);
            if (this.Tran_Id != string.Empty)
            {
                // Single quotes in the id are doubled so the value stays inside the quoted SQL
                // literal.
                this.SqlQuery += " and tran_id='" + this.Tran_Id.Replace("'", "''") + "'";
            }

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];            
            this.grid.ViewGrid.UpdateSummary();
        }
        #endregion

        /// <summary>
        /// For a PR_DETAIL_ID cell, the grid footer shows the matching DM_PR_DETAIL row text; for
        /// any other column the footer is blanked. Exceptions are passed to the exception manager
        /// instead of leaving the handler.
        /// </summary>
        public override void SetTextFooter()
        {
            try
            {
                string cname = this.grid.CurrentColumnName.ToUpper();
                string cellValue = this.grid.CurrentCellValue.ToString();

                if (cname == "PR_DETAIL_ID")
                {
                    this.grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_PR_DETAIL"], "DM_PR_DETAIL", cellValue));
                }
                else
                {
                    this.grid.SetTextFooter("");
                }
                this.grid.Refresh();
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        #region - GridDoubleClick
        /// <summary>
        /// Doubleclick vao grid de vao transaction
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            // Opens the payment form for the clicked record's key as a modal dialog. The list
            // reloads in OnActivated when this form is activated again.
            FrmHt_Payment frmtran = new FrmHt_Payment(this.GARRERIAMain, "HT_PAYMENT", key);
            frmtran.ShowDialog();
        }

        /// <summary>
        /// Handles the payment form's RefreshList event by passing the arguments to the inherited
        /// RefreshList overload, and reports any exception through the exception manager.
        /// </summary>
        private void RefreshList(object sender, RefreshListEventArgs e)
        {
            try 
            {
                RefreshList(e);
            }
            catch (Exception exc) 
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion

        #region - NewTransaction
        /// <summary>
        /// Ham tao moi transaction
        /// </summary>
        public override void NewTransaction()
        {
            // A new payment can only be created from a listing bound to a transaction id, the same
            // condition under which LoadLayout shows the New button.
            if (this.Tran_Id != string.Empty)
            {
                FrmHt_Payment frmtran = new FrmHt_Payment(this.GARRERIAMain, "HT_PAYMENT", "HT_PAYMENT");
                // Subscribing here lets the new payment form ask this listing to refresh.
                frmtran.RefreshList += new RefreshListHandler(RefreshList);
                frmtran.ShowDialog();
            }
        }
        #endregion

        #region OnActivated
        /// <summary>
        /// Reloading on each activation keeps the list current after a payment dialog closes.
        /// Errors are reported instead of being thrown out of the activation event.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            try
            {
                this.Filter();
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion

        #region - DeleteTransaction
        public override void DeleteTransaction(string tranid, object key)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_DELETE_TRANSACTION_CONFIRM")) == DialogResult.Yes)
            {
                // A separate manager loads only the record with this key. The delete and the
                // reload happen only when that record is found, so a key that matches nothing
                // gives zero rows and is skipped.
                Ht_PaymentManager manager = new Ht_PaymentManager(this.GARRERIAMain, tranid);
                manager.LoadRecordWithPrkey(key);

                if (manager.ObjectList[0].DataTable.Rows.Count > 0)
                {
                    manager.DeleteData();
                    this.Filter();
                }
                // The manager is disposed whether or not a row was deleted.
                manager.Dispose();
                manager = null;
            }
        }
        #endregion     

        #region - GetDataDic
        /// <summary>
        /// Ham tra ve Form tu dong
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Delegates to GetTypeDic, which maps a table name to its list form type.
            return GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region ComboSelect
        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // SelectedIndex -1 means no period is chosen, so the dates and the data stay as
                // they are.
                if (cboDataPeriod != null && cboDataPeriod.ComboBox.SelectedIndex >= 0)
                {
                    // The chosen period's start and end overwrite the date editors before Filter
                    // reads them.
                    ReportPeriod period = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;
                    txtDay_Start.DateTime.EditValue = period.DayStart;
                    txtDay_End.DateTime.EditValue = period.DayEnd;

                    Filter();
                }
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion

        #region - txtDay_Leave
        /// <summary>
        /// Reloads the list from the current date editors when focus leaves one of them.
        /// </summary>
        private void txtDay_Leave(object sender, EventArgs e)
        {
            try
            {
                this.Filter();
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion
    }
}

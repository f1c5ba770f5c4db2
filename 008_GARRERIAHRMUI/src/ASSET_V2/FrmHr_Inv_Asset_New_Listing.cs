/*
 * Lists the rows of the Hr_Inv_Asset table in a grid and lets the user open, create and delete
 * asset records through it. The full constructor sets TableName and then runs a fixed sequence:
 * LoadData fills DataSet and DataTable, LoadFields builds the field metadata, BindGrid and
 * ConfigGrid lay the grid out, and SetDate fills the period combo and date pickers. Filter
 * requeries the table and is called again after a Search click, after an editor dialog raises
 * RefreshList, after a delete, and on activation while the bDataChange system variable is true.
 * Picking a period only copies its bounds into the date pickers.
 */
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.ASSET_V2;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public partial class FrmHr_Inv_Asset_New_Listing : FrmBase2Listing
    {
        /// <summary>
        /// Second source for the TRAN_ID replacement in Name, used only when tran_id is null or
        /// empty; it starts as an empty string and nothing in this class reassigns it.
        /// </summary>
        private string _hr_rec_resignrequest_id = string.Empty;

        /// <summary>
        /// Builds the controls only: TableName stays unset and no data, fields or grid columns are
        /// loaded, so the listing methods below cannot run yet.
        /// </summary>
        public FrmHr_Inv_Asset_New_Listing() : base()
        {

            InitializeComponent();

        }

        /// <summary>
        /// Tran_Id is set before anything else because Filter, NewTransaction and the editor
        /// dialogs all read it, and TableName must be set before LoadData, LoadFields and BindGrid,
        /// which build their queries and lookups from it.
        /// </summary>
        public FrmHr_Inv_Asset_New_Listing(GARRERIAMain ftsmain, Hr_Inv_Asset_Manager mHr_Recruitment_New_Manager, string tran_class, string tran_id, bool Dialog)
           : base(ftsmain, mHr_Recruitment_New_Manager, tran_class, tran_id, Dialog)
        {
            Tran_Id = tran_id;
            string temp = Tran_Id;
            InitializeComponent();

            TableName = "Hr_Inv_Asset";
            if (!string.IsNullOrEmpty(tran_id))
            {
                // The name is upper-cased before the case-sensitive Replace, so any casing of
                // tran_id in the name matches; with the designer name
                // "FrmHr_Inv_Asset_New_Listing" the result is simply FRMHR_INV_ASSET_NEW_LISTING.
                Name = Name.ToUpper().Replace(@"TRAN_ID", tran_id);
            }
            else if (!string.IsNullOrEmpty(_hr_rec_resignrequest_id))
            {
                Name = Name.ToUpper().Replace(@"TRAN_ID", _hr_rec_resignrequest_id);
            }
            // Order matters: BindGrid needs the DataSet from LoadData and the FieldCollection from
            // LoadFields. SetDate fills the date pickers before the optional Filter call reads
            // them.
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            LayoutItems();
            SetDate();
            // Convert.ToBoolean of a missing (null) system variable yields false, so no query runs
            // here unless the flag is explicitly set.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars[@"bDataChange"]))
            {
                Filter();
            }

        }

        /// <summary>
        /// Sets the default range to the current month, taken from the server clock rather than the
        /// local one. For a server time on the 15th of a 30-day month, dtStart is the 1st at
        /// midnight and dtEnd is the 30th at midnight.
        /// </summary>
        private void SetDate()
        {
            DateTime dateTimeServer = Functions.GetDateTimeServer(GARRERIAMain);

            DateTime dtStart = new DateTime(dateTimeServer.Year, dateTimeServer.Month, 01);
            DateTime dtEnd = dtStart.AddMonths(1).AddDays(-1);


            // The first period is the fallback selection. The loop then looks for the one whose
            // bounds equal the current month exactly, so a match needs DayStart and DayEnd to
            // carry midnight times like dtStart and dtEnd.
            ArrayList listpr = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cbReportTime.Set(listpr);
            cbReportTime.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < cbReportTime.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod f = cbReportTime.ComboBox.Properties.Items[i] as ReportPeriod;
                if (f.DayStart == dtStart && f.DayEnd == dtEnd)
                {
                    cbReportTime.ComboBox.SelectedIndex = i;
                    break;
                }
            }


            // Whatever a combo change may have written into the pickers, these lines leave them on
            // the current month.
            dtFromDate.DateTime.EditValue = dtStart;
            dtToDate.DateTime.EditValue = dtEnd;
        }

        /// <summary>
        /// Creates a new DataSet holding every Hr_Inv_Asset row plus the localized lookup tables
        /// the grid needs. The Hr_Inv_Asset_Group table is read by BindGrid for its combo column.
        /// </summary>
        public override void LoadData()
        {
            DataSet = new DataSet();
            SqlQuery = @"SELECT * FROM #TABLENAME# ";
            SqlQuery = SqlQuery.Replace(@"#TABLENAME#", TableName);
            SqlQuery = SqlQuery.Replace(@"#ORDERCLAUSE#", GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID));

            // DataTable is taken from the set by name, so later code and the grid share this one
            // table instance.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Each lookup table is loaded only when the DataSet does not already contain a table
            // of that name, which prevents adding a duplicate table.
            if (DataSet.Tables.IndexOf(@"Hr_Rec_Gender") < 0)
            {
                DataTable dt_Hr_Rec_Gender = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, @"Hr_Rec_Gender", @"Hr_Rec_Gender_Id", @"Hr_Rec_Gender_Name");
            }

            if (DataSet.Tables.IndexOf(@"Hr_Inv_Asset_Group") < 0)
            {
                DataTable dt_Hr_Rec_Position = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, @"Hr_Inv_Asset_Group", @"Hr_Inv_Asset_Group_Id", @"Hr_Inv_Asset_Group_Name");
            }

        }

        /// <summary>
        /// Reloads the rows into the existing DataTable while a wait dialog is shown. The dialog is
        /// hidden on both the success and the failure path, and exceptions are handed to
        /// ExceptionManager instead of propagating to the caller.
        /// </summary>
        public override void Filter()
        {
            try
            {
                GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText("frmRefresh.RefreshInfo1", "frmRefresh.RefreshInfo2"));
                if (DataTable != null)
                {
                    // Clearing first means the grid ends up holding only this query's result
                    // rather than the previous rows plus the new ones.
                    DataTable.Clear();
                }

                // The always-true condition gives the WHERE clause a body, so the Tran_Id
                // condition below can be appended with a plain AND.
                string whereClause = @" 1=1 ";

                SqlQuery = @"SELECT * FROM #TABLENAME# WHERE #WHERECLAUSE#  ";
                SqlQuery = SqlQuery.Replace(@"#TABLENAME#", TableName);
                SqlQuery = SqlQuery.Replace(@"#WHERECLAUSE#", whereClause);

                if (!string.IsNullOrEmpty(Tran_Id))
                {
                    // Tran_Id becomes part of the column name and is also passed as the compared
                    // value. For Tran_Id "ABC" the query gains AND [ABC_Id] = @TRAN_ID with
                    // @TRAN_ID set to "ABC".
                    SqlQuery += @" AND [" + Tran_Id + @"_Id] = @TRAN_ID";
                }

                SqlQuery += @" ORDER BY [Hr_Inv_Asset_Code] DESC";
                

                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);

                // .Date drops the time part of each picker value before it is passed.
                GARRERIAMain.DbMain.AddInParameter(cmd, @"FROM_DATE", DbType.DateTime, Convert.ToDateTime(dtFromDate.DateTime.EditValue).Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, @"TO_DATE", DbType.DateTime, Convert.ToDateTime(dtToDate.DateTime.EditValue).Date);
                if (!string.IsNullOrEmpty(Tran_Id))
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, @"TRAN_ID", DbType.String, Tran_Id);
                }

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // Totals in the grid footer are recalculated after the reload changes the rows.
                grid.ViewGrid.UpdateSummary();
                GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Builds the FieldCollection that GetFieldInfo searches by column name when BindGrid sets
        /// up the columns. An exception partway through is only reported, which leaves the
        /// collection partly filled.
        /// </summary>
        public override void LoadFields()
        {
            try
            {
                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset", DbType.String, false));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Code", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Name", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Serial", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Date", DbType.DateTime, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Original_Price", DbType.Double, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Exchange", DbType.Double, false));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Description", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Information", DbType.String, false));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Unit_Id", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Brand_Id", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Model", DbType.String, false));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Group_Id", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_System_Group_Id", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Supplier_Id", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Currency_Id", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Visa_Status_Id", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Invoice", DbType.String, false));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Order", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Regist_Date", DbType.DateTime, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Regist_Code", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Certificate_No", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Certificate_Area", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Certificate_FromDate", DbType.DateTime, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Certificate_ToDate", DbType.DateTime, false));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Param1", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Param2", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Param3", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Param4", DbType.String, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Hr_Inv_Asset_Param5", DbType.String, false));




            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Must run after LoadData and LoadFields, because it binds to their DataSet and DataTable
        /// and looks up each column's FieldInfo. BindData comes last so that every column is
        /// configured before the data is attached.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset"), false, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Code"), true, true);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Name"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Serial"), true, false);
            grid.SetDateColumn(GetFieldInfo(@"Hr_Inv_Asset_Date"), "", "");
            grid.SetNumberColumn(GetFieldInfo(@"Hr_Inv_Asset_Original_Price"), 2);
            grid.SetNumberColumn(GetFieldInfo(@"Hr_Inv_Asset_Exchange"), 2);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Description"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Information"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Unit_Id"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Brand_Id"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Model"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Rec_Gender_Id"), true, false);
            // The group column shows Hr_Inv_Asset_Group_Name from the lookup table while the cell
            // value stays the Hr_Inv_Asset_Group_Id.
            grid.SetComboMultiColumn(GetFieldInfo(@"Hr_Inv_Asset_Group_Id"), DataSet.Tables[@"Hr_Inv_Asset_Group"], @"Hr_Inv_Asset_Group_Name", "Hr_Inv_Asset_Group_Id", ComboComType.NameOnly, true);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_System_Group_Id"), true, false);

            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Currency_Id"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Visa_Status_Id"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Invoice"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Order"), true, false);
            grid.SetDateColumn(GetFieldInfo(@"Hr_Inv_Asset_Regist_Date"), "", "");
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Regist_Code"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Certificate_No"), true, false);
            grid.SetTextColumn(GetFieldInfo(@"Hr_Inv_Asset_Certificate_Area"), true, false);
            grid.SetDateColumn(GetFieldInfo(@"Hr_Inv_Asset_Certificate_FromDate"), "", "");
            grid.SetDateColumn(GetFieldInfo(@"Hr_Inv_Asset_Certificate_ToDate"), "", "");
            // These columns are registered as strings in LoadFields but are shown as numbers:
            // Param1 to Param3 with 0 decimals and Param4 and Param5 with 2.
            grid.SetNumberColumn(GetFieldInfo(@"Hr_Inv_Asset_Param1"), 0);
            grid.SetNumberColumn(GetFieldInfo(@"Hr_Inv_Asset_Param2"), 0);
            grid.SetNumberColumn(GetFieldInfo(@"Hr_Inv_Asset_Param3"), 0);
            grid.SetNumberColumn(GetFieldInfo(@"Hr_Inv_Asset_Param4"), 2);
            grid.SetNumberColumn(GetFieldInfo(@"Hr_Inv_Asset_Param5"), 2);
            grid.BindData();
        }

        /// <summary>
        /// Opens the asset editor for the clicked row as a modal dialog. The key must be a Guid, or
        /// the cast throws InvalidCastException. MdiParent is cleared because WinForms refuses to
        /// show an MDI child modally. The RefreshList subscription reloads this list when the
        /// editor reports a change.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            FrmHr_Inv_Asset frm = new FrmHr_Inv_Asset(GARRERIAMain, Tran_Id, (Guid)key);
            frm.RefreshList += new RefreshListHandler(Frm_RefreshList);
            frm.MdiParent = null;
            frm.UpdateInfo();
            System.Windows.Forms.DialogResult acceptRefresh = frm.ShowDialog();
        }


        /// <summary>
        /// The editor opens in new-record mode only when Tran_Id is not the empty string. A null
        /// Tran_Id also passes this check.
        /// </summary>
        public override void NewTransaction()
        {
            if (Tran_Id != string.Empty)
            {
                FrmHr_Inv_Asset frm = new FrmHr_Inv_Asset(GARRERIAMain, Tran_Id);
                frm.RefreshList += new RefreshListHandler(Frm_RefreshList);
                frm.MdiParent = null;
                frm.NewRecord();
                System.Windows.Forms.DialogResult acceptRefresh = frm.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the base RefreshList with the editor's arguments and then requeries, so the grid
        /// shows the saved state. Errors of either kind go to ExceptionManager.
        /// </summary>
        void Frm_RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
                Filter();
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Requeries every time the form is activated while bDataChange is true, for example when
        /// returning from another window.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            if (Convert.ToBoolean(GARRERIAMain.SystemVars[@"bDataChange"]))
            {
                Filter();
            }
        }

        /// <summary>
        /// Deletes only after a Yes answer. A manager created for tranid loads the record by its
        /// primary key, and DeleteData runs only if the first object's table returned a row. The
        /// manager is disposed, and the list is requeried whether or not a row was found.
        /// </summary>
        public override void DeleteTransaction(string tranid, object key)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("Confirm.DeleteMsg")) == System.Windows.Forms.DialogResult.Yes)
            {
                GARRERIA.HRMBusiness.ASSET_V2.Hr_Inv_Asset_Manager m_wawa_Receipt_Manager = new GARRERIA.HRMBusiness.ASSET_V2.Hr_Inv_Asset_Manager(GARRERIAMain, tranid);
                m_wawa_Receipt_Manager.LoadRecordWithPrkey(key);
                if (m_wawa_Receipt_Manager.ObjectList[0].DataTable.Rows.Count > 0)
                {
                    m_wawa_Receipt_Manager.DeleteData();

                    Filter();
                }
                m_wawa_Receipt_Manager.Dispose();
                m_wawa_Receipt_Manager = null;

                Filter();

            }
        }

        /// <summary>
        /// Resolves the dictionary edit form type for a table name by delegating to GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);

        }

        /// <summary>
        /// Requeries using the values currently in the date pickers and Tran_Id.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Filter();
        }

        /// <summary>
        /// Copies the chosen period's first and last day into the pickers. No query runs here, so
        /// the list changes only after Search.
        /// </summary>
        private void cbReportTime_ComboChange(object sender, ComboChangedEventArgs e)
        {
            ReportPeriod f = (ReportPeriod)cbReportTime.ComboBox.SelectedItem;
            dtFromDate.DateTime.EditValue = f.DayStart;
            dtToDate.DateTime.EditValue = f.DayEnd;

        }
    }
}

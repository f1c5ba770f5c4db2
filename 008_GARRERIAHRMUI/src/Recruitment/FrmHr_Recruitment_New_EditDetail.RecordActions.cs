/*
 * Runs the record-level actions of a recruitment entry form that has a header table and a detail
 * grid, by overriding hooks of a layout-form base class. LoadData creates the recruitment manager
 * and keeps a typed reference to it, and the find, print, combo, lookup and import actions below
 * all go through that reference, so LoadData has to run before them. New detail rows are stamped
 * with the current user, network name and time, and RemoveRow rolls back an added row whose ID
 * number is blank. OnSelectRequestClicked lets the user pick a recruitment request and a copy
 * mode, then copies the request's header fields, its detail rows, or both into the current record.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareBusiness.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Recruitment;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_New_EditDetail :
        GARRERIA.Base.Forms.FrmBase2_Layout
    {
        #region Methods

        public override void GridValidatingCell(GridView gridview,BaseContainerValidateEditorEventArgs e)
        {
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        public override void LoadData()
        {
            // The base class and this form share one manager object: the base reaches it through
            // ObjectManager, and the cast on the next line keeps a typed field for the other
            // methods here.
            base.ObjectManager = new GARRERIA.HRMBusiness.Recruitment.Hr_Recruitment_New_Manager(GARRERIAMain, TranId);
            this.mHr_Recruitment_New_Manager = (GARRERIA.HRMBusiness.Recruitment.Hr_Recruitment_New_Manager)base.ObjectManager;
        }

        /// <summary>
        /// Only a confirmed choice loads a record, and confirmation is read from the find form's
        /// own Ok flag rather than from the returned DialogResult.
        /// </summary>
        public override void LoadFormFind()
        {
            DialogResult dialogResult = this.FormFind.ShowDialog();
            if (this.FormFind.Ok)
            {
                this.mHr_Recruitment_New_Manager.LoadRecordWithPrkey(this.FormFind.RetValue);
            }
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// The base may return null, in which case nothing is stamped. Each user column gets the
        /// same user ID, and both name columns get the network name. Each time column calls
        /// DateTime.Now separately, so the two values can differ by a few ticks.
        /// </summary>
        public override DataRow NewDetail()
        {
            DataRow drow = base.NewDetail();
            if (drow != null)
            {
                drow[Hr_Hr_EmployeeProfile4a47_Manager.PrUserId] = this.GARRERIAMain.UserInfo.UserID;
                drow[Hr_Hr_EmployeeProfile4a47_Manager.PrInputUserID] = this.GARRERIAMain.UserInfo.UserID;
                drow[Hr_Hr_EmployeeProfile4a47_Manager.PrCreateTime] = DateTime.Now;
                drow[Hr_Hr_EmployeeProfile4a47_Manager.PrInputTime] = DateTime.Now;
                drow[Hr_Hr_EmployeeProfile4a47_Manager.InputCompname] = this.GARRERIAMain.UserInfo.Local_network;
                drow[Hr_Hr_EmployeeProfile4a47_Manager.Local_network] = this.GARRERIAMain.UserInfo.Local_network;
            }
            return drow;
        }

        public override void NewRecord()
        {
            base.NewRecord();
            // The focus moves to the first text box after the base has set up the new record, so
            // the user can start typing at once.
            bool focus = this.firstTextBox.Focus();
        }

        /// <summary>
        /// Nothing happens while the toolbar has printing disabled. The print form is built once,
        /// bound to this form's manager, and reused on every later print.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable)
            {
                if (this.mFrmTranPrint == null)
                {
                    this.mFrmTranPrint = new FrmTranPrintRec_Request(GARRERIAMain,mHr_Recruitment_New_Manager);
                }
                this.mFrmTranPrint.ShowDialog();
            }
        }

        /// <summary>
        /// Only rows still in the Added state are candidates, so rows loaded from storage are never
        /// touched here. A blank ID number is tested after ToString and Trim, so a DBNull value or
        /// "  " both count as empty. For such a row, RejectChanges drops it from its table, and
        /// BeginInit and EndInit wrap that step so the grid takes the change as a single update.
        /// </summary>
        protected override void RemoveRow(int prerowhandle)
        {
            DataRow dr = ((GridView)grid.ViewGrid).GetDataRow(prerowhandle);
            if (dr != null)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    if (dr[Hr_Hr_EmployeeProfile4a47_Manager.PrIDNumber].ToString().Trim().Length == 0)
                    {
                        grid.BeginInit();
                        dr.RejectChanges();
                        grid.EndInit();
                        bool focus = grid.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Both combos bind to the manager's DataSet, so SetControls needs LoadData to have run
        /// first. Each shows names only, with the first string naming the lookup and the last two
        /// naming the display and value columns.
        /// </summary>
        public override void SetControls()
        {
            ///Cbo HrmDepartment
            comboBoxStatus
            .Set(this.GARRERIAMain, "HrmDepartment", mHr_Recruitment_New_Manager.DataSet, "HrmDepartmentName", "HrmDepartmentID", ComboComType.NameOnly, true);
            ///Cbo Position
            comboBoxCategory
            .Set(this.GARRERIAMain, "HRM_CDE_POSITION", mHr_Recruitment_New_Manager.DataSet, "HRM_DSC_POSITION", "Hr_CDE_Position", ComboComType.NameOnly, true);
        }

        public override void SetTextFooter()
        {
            var columnname = grid.CurrentColumnName.ToUpper();
            var celldata = grid.CurrentCellValue.ToString();

            grid.Refresh();
        }

        /// <summary>
        /// Opens the calculation setup list for this form's transaction ID as a modal dialog.
        /// </summary>
        protected override void ShowCalculationForm()
        {
            DialogResult dialogResult = new FrmSys_Tran_Calculation_EditList(GARRERIAMain, TranId, false).ShowDialog();
        }

        protected override void ShowConfigForm()
        {
            DialogResult dialogResult = new FrmSys_Tran_Config_EditList(GARRERIAMain, TranId, false).ShowDialog();
        }

        /// <summary>
        /// Lookup loading is passed straight to the manager, which owns the data.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            mHr_Recruitment_New_Manager.LoadDm(tablename);
        }

        /// <summary>
        /// The user first picks a request from a listing, then a copy mode. If either dialog is
        /// cancelled, the current record is left unchanged.
        /// </summary>
        private void OnSelectRequestClicked(object sender, EventArgs e)
        {
            FrmHr_Recruitment_Request_New_Listing frm = new FrmHr_Recruitment_Request_New_Listing(GARRERIAMain, FTSHRMTable.HR_RECRUITMENT_REQUEST, FTSHRMTable.HR_RECRUITMENT_REQUEST, true);
            frm.ShowDialog(this);
            if (frm.Ok)
            {
                // TypeData 0 copies the header and the details, 1 copies only the header, and 2
                // copies only the details. Any other value copies nothing, but the closing info
                // message still shows.
                FrmSelect_DataType_Recruitment_Request frmstr = new FrmSelect_DataType_Recruitment_Request();
                frmstr.ShowDialog(this);
                if (frmstr.DialogResult == DialogResult.OK)
                {
                    // A separate manager loads the chosen request by the key the listing returned,
                    // so the current record's manager is only written to, never reloaded.
                    GARRERIA.HRMBusiness.Recruitment.Hr_Recruitment_Request_New_Manager md = new
                   GARRERIA.HRMBusiness.Recruitment.Hr_Recruitment_Request_New_Manager(GARRERIAMain, FTSHRMTable.HR_RECRUITMENT_REQUEST);
                    md.LoadRecordWithPrkey(frm.RetValue);

                    // These localized texts act as exclusion lists. A column is skipped when its
                    // name occurs anywhere in the text, so the match is by substring: if the text
                    // holds "Rec_Code_Old", a column named "Rec_Code" is skipped as well.
                    string BanGhi = GARRERIAMain.ResourceManager.GetLocalizedText("ColumnList_Table_Result_No_SetDefaultData_4", "ColumnList_Table_4_Result_No_SetDefaultData_4");
                    string BanGhiChiTiet = GARRERIAMain.ResourceManager.GetLocalizedText("ColumnList_Table_Result_No_SetDefaultData_4_Detail", "ColumnList_Table_4_Result_No_SetDefaultData_4_Detail");

                    // Empty detail rows are cleared before any rows are copied, whatever copy mode
                    // was chosen.
                    mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.RemoveEmptyRows();
                    if (frmstr.TypeData == 0)
                    {
                        // Header values are copied column by column into row 0, matched by name.
                        // Any column that throws is skipped and the loop goes on with the rest.
                        foreach (DataColumn dc in mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataTable.Columns)
                        {
                            if (!BanGhi.Contains(dc.ColumnName))
                            {
                                try
                                {
                                    mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataTable.Rows[0][dc.ColumnName] = md.Hr_Recruitment_New.DataTable.Rows[0][dc.ColumnName];
                                }
                                catch (Exception ex) { }
                            }
                        }

                        // After the copy, the organization is reset to the current user's
                        // organization, so the record never keeps the request's organization.
                        if (mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataTable.Rows.Count > 0)
                        {
                            mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataTable.Rows[0][Hr_Recruitment_Request_New_Manager.OrganizationID] = this.GARRERIAMain.UserInfo.OrganizationID;
                        }

                        string requestCode = md.Hr_Recruitment_New?.DataTable?.Rows[0]["Rec_Code"].ToString();

                        // Each source detail row becomes a new detail row, with values matched by
                        // column name under the same skip rules as the header.
                        foreach (DataRow dr in md.Hr_Recruitment_New_Detail.DataTable.Rows)
                        {
                            DataRow drnew = mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.AddNew();
                            foreach (DataColumn dc in mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.DataTable.Columns)
                            {
                                if (!BanGhiChiTiet.Contains(dc.ColumnName))
                                {
                                    try
                                    {
                                        drnew[dc.ColumnName] = dr[dc.ColumnName];
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                }

                            }
                            
                            // The employee name column takes the source's employee code, and the
                            // record code comes from the current header, which in this mode was
                            // just copied from the request.
                            drnew[Hr_Recruitment_Request_New_Detail_Manager.Hr_Employee_Name] = dr[Hr_Recruitment_Request_New_Detail_Manager.HrEmployeeCode];
                            drnew[Hr_Recruitment_Request_New_Detail_Manager.Hr_Position_Detail] = dr[Hr_Recruitment_Request_New_Detail_Manager.HrPositiondetail];
                            drnew[Hr_Recruitment_Request_New_Detail_Manager.Rec_Code] = mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataTable.Rows[0][Hr_Recruitment_Request_New_Manager.RecCode];
                        }

                    }
                    else if (frmstr.TypeData == 1)
                    {

                        foreach (DataColumn dc in mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataTable.Columns)
                        {
                            if (!BanGhi.Contains(dc.ColumnName))
                            {
                                try
                                {
                                    mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataTable.Rows[0][dc.ColumnName] = md.Hr_Recruitment_New.DataTable.Rows[0][dc.ColumnName];
                                }
                                catch (Exception ex) { }
                            }
                        }
                    }
                    else if (frmstr.TypeData == 2)
                    {
                        // The request's code falls back to an empty string when the
                        // null-conditional chain yields null.
                        string RecCode = md.Hr_Recruitment_New?.DataTable?.Rows[0]["Rec_Code"].ToString() ?? string.Empty;

                        foreach (DataRow dr in md.Hr_Recruitment_New_Detail.DataTable.Rows)
                        {
                            DataRow drnew = mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.AddNew();
                            foreach (DataColumn dc in mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.DataTable.Columns)
                            {
                                if (!BanGhiChiTiet.Contains(dc.ColumnName))
                                {
                                    try
                                    {
                                        drnew[dc.ColumnName] = dr[dc.ColumnName];
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                }

                            }
                            drnew[Hr_Recruitment_Request_New_Detail_Manager.Hr_Employee_Name] = dr[Hr_Recruitment_Request_New_Detail_Manager.HrEmployeeCode];
                            drnew[Hr_Recruitment_Request_New_Detail_Manager.Hr_Position_Detail] = dr[Hr_Recruitment_Request_New_Detail_Manager.HrPositiondetail];
                            // Rec_Code gets the request's code first. The next line then writes
                            // the column named by the detail manager's Rec_Code constant from the
                            // current record's own header, which this mode leaves as it was.
                            drnew["Rec_Code"] = RecCode;
                            drnew[Hr_Recruitment_Request_New_Detail_Manager.Rec_Code] = mHr_Recruitment_New_Manager.Hr_Recruitment_New.DataTable.Rows[0][Hr_Recruitment_Request_New_Manager.RecCode];
                        }
                    }
                    // The message appears once the mode dialog was confirmed, whichever branch
                    // ran.
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("ColumnList_Table_Result_Yes_SetDefaultData_4", "ColumnList_Table_4_Result_Yes_SetDefaultData_4"));
                }
            }

        }

        /// <summary>
        /// Designer components are released only on an explicit dispose, and the base is always
        /// called afterwards.
        /// </summary>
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

        #endregion Methods
    }
}

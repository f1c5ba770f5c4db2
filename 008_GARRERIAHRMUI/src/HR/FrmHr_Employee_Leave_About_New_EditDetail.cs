/*
 * Edits one leave request header, the first row of DataObject's table, and embeds a child form
 * whose Leave_New_V1 table holds one row per leave day. The constructor runs layout, binding and
 * lookup setup, then either creates a blank record or loads one by id, and only then builds the
 * child form with the header's key. On a new record, changing either date rebuilds the day rows
 * for the inclusive from–to range and deletes rows outside it. Changing either date, the leave ID
 * or the half-day flag ends in Leave_About.CalculateDate over the day rows. Saving writes the
 * header and then the day rows in one database transaction, stamping the header key onto each day
 * row that is not deleted, and then pushes the saved header row to the parent list.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMUI.Systems;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_About_New_EditDetail : FrmDataEditDetail
    {
        #region Variables
        /// <summary>
        /// Typed alias of DataObject, assigned in LoadData; it is used only to reach CalculateDate.
        /// </summary>
        public Hr_Employee_Leave_About_New Leave_About;
        /// <summary>
        /// Child form holding the per-day rows; it is created once in the constructor and its
        /// Leave_New_V1 table is read and written by the date handlers, the recalculation handlers
        /// and UpdateRecord.
        /// </summary>
        private FrmHr_Employee_Leave_Detail_New frmDetail;
        #endregion

        #region Constructor
        
        /// <summary>
        /// isnew chooses between creating a blank record and loading the record for id;
        /// SaveandClose is passed straight to the base form.
        /// </summary>
        public FrmHr_Employee_Leave_About_New_EditDetail(GARRERIAMain Ftsmain, FrmDataList frm, bool isnew,
            bool SaveandClose, object id) : base(Ftsmain, SaveandClose)
        {
            // Mode, parent and key are stored before any setup call runs, so later steps see the
            // right values.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;

            InitializeComponent();
            LoadLayout();
            LayoutItems();

            // Bindings are added before the lookup lists are set; both target DataObject.DataSet,
            // so DataObject must already exist at this point.
            BinControls();
            SetControls();
            if (FlagNew)
            {
                // After NewRecord the key is read back from the new header row, so the child form
                // created below is linked to that new key and not to the id passed in.
                NewRecord();
                IdValue = DataObject.DataTable.Rows[0][DataObject.IdField].ToString();
            }
            else
            {
                // For an existing record the transaction combos can be filled right away because
                // the employee is already stored in row 0.
                DataObject.LoadDataByID(IdValue);
                SetDefaultValue();
            }
            // The child form gets this form and the header key, then is placed inside grpDetail as
            // an embedded control.
            if (frmDetail == null)
            {
                frmDetail = new FrmHr_Employee_Leave_Detail_New(GARRERIAMain, this, isnew, IdValue);
                AddFormTo(frmDetail, grpDetail);
            }
           
        }

        /// <summary>
        /// For an existing record the employee, dates, remaining leave, the three transaction
        /// combos and the approver are locked. Leave quantity is read-only in both modes, and the
        /// Save New and Copy buttons are always hidden.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            #region Communicate ReadOnly And UnVisible Control with Base
            if (!FlagNew)
            {
                #region TxtControl
                cEmployeeID.txtID.Properties.ReadOnly = true;
                cEmployeeID.txtID.Enabled = false;
                cFromDate.DateTime.Properties.ReadOnly = true;
                cToDate.DateTime.Properties.ReadOnly = true;
                cLeaveLeft.NumericTextBox.Properties.ReadOnly = true;
                cToTime.ComboBox.Properties.ReadOnly = true;
                cTransCode.ComboBox.Properties.ReadOnly = true;
                cSoPhep.ComboBox.Properties.ReadOnly = true;
                cWaitingForApproval.txtID.Properties.ReadOnly = true;
                #endregion
            }

            cLeaveQuantity.NumericTextBox.Properties.ReadOnly = true;
            #endregion
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion

        #region Functions
        
        /// <summary>
        /// Builds the data object with Inquiry rights and keeps a typed reference to the same
        /// instance in Leave_About.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Hr_Employee_Leave_About_New(GARRERIAMain, UserProperty.Inquiry);
            Leave_About = (Hr_Employee_Leave_About_New)DataObject;
        }

        /// <summary>
        /// The employee and approver lookups list the employee table, while the manager code lookup
        /// lists the department table. Leave ID and leave type combos display names only, and leave
        /// quantity shows zero decimal places.
        /// </summary>
        public override void SetControls()
        {
            cLeaveQuantity.SetDecimalPlace(0);

            cEmployeeID.Set(GARRERIAMain, DataObject.DataSet,
                FrmHr_Employee.TableName, ListType.GRID, UserProperty.Inquiry);
            cWaitingForApproval.Set(GARRERIAMain, DataObject.DataSet, FrmHr_Employee.TableName,
                ListType.GRID, UserProperty.Inquiry);
            cManagerCode.Set(GARRERIAMain, DataObject.DataSet, FrmHr_Department.TableName, ListType.GRID, UserProperty.Inquiry);
            cLeaveID.Set(GARRERIAMain, FrmHr_EmployLeaveType_Setting.TableName,
                DataObject.DataSet, Hr_EmployLeaveType_Setting.FieldLeaveID,
                Hr_EmployLeaveType_Setting.FieldLeaveName 
                ,ComboComType.NameOnly, UserProperty.Inquiry);
            cLeaveType.Set(GARRERIAMain, Hr_LeaveType.TableName,
                DataObject.DataSet, Hr_LeaveType.FieldLeaveType,
                Hr_LeaveType.FieldLeaveReason, ComboComType.NameOnly, UserProperty.Inquiry);
        }

        /// <summary>
        /// Each binding ties a control property to the column path TableName + field inside
        /// DataObject.DataSet, so edits flow into the current header row through the form's binding
        /// context.
        /// </summary>
        public override void BinControls()
        {
            cIsHalfDay.CheckBox.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldIsHalfDay);
            cLeaveType.ComboBox.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldLeaveType);
            cLeaveID.ComboBox.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldLeaveID);
            cEmployeeID.txtID.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                      DataObject.TableName + Hr_Employee_Leave_About_New.FieldEmployeeID);
            cNote.Memo.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldNote);
            cFromDate.DateTime.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldFromDate);
            cToDate.DateTime.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldToDate);
            cLeaveLeft.NumericTextBox.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldLeaveLeft);
            cLeaveQuantity.NumericTextBox.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldLeaveQuantity);
            cToTime.ComboBox.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldToTime);
            cTransCode.ComboBox.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldTransCodeID);
            cSoPhep.ComboBox.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                    DataObject.TableName + Hr_Employee_Leave_About_New.FieldSoPhep);
            cWaitingForApproval.txtID.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                      DataObject.TableName + Hr_Employee_Leave_About_New.FieldWaitingForApprovalID);
            cManagerCode.txtID.DataBindings.Add(GARRERIAConstant.BindingProperty, DataObject.DataSet,
                      DataObject.TableName + Hr_Employee_Leave_About_New.FieldAssistantManagerCode);
        }

        /// <summary>
        /// After the base refresh, the three name/ID lookups are refreshed so their displayed names
        /// match the bound IDs.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            cEmployeeID.UpdateInfo();
            cManagerCode.UpdateInfo();
            cWaitingForApproval.UpdateInfo();
        }

        #region control events
        
        /// <summary>
        /// Shared Lookup handler for the employee, approver and manager code controls. Errors are
        /// passed to the exception manager instead of escaping the event.
        /// </summary>
        private void cEmployee_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom) sender).ProcessLookup();
                if (((GARRERIANameIDCom) sender).IsChanged)
                {
                    // EndCurrentEdit pushes the looked-up value from the control into the bound
                    // row before anything reads that row.
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                    // Only the employee lookup reloads the transaction combos, because their lists
                    // depend on the employee; the name is compared case-insensitively.
                    if ( ((Control)sender).Name.ToUpper() == "cEmployeeID".ToUpper())
                    {                        
                        SetDefaultValue();
                    }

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
        
        #endregion

        /// <summary>
        /// For a new record the employee is read from the editor, which may not yet have been
        /// pushed into the row; otherwise it comes from row 0. One job transaction list, of type
        /// Transaction_Type_Tr for that employee, feeds all three combos. Each combo uses the
        /// employee ID field as its value and the description as its display text.
        /// </summary>
        public void SetDefaultValue()
        {
            var empID = (FlagNew ) ? (string)cEmployeeID.txtID.EditValue :  (string)DataObject.DataTable.Rows[0][Hr_Employee.FieldEmployeeID];
            var lstJobTran = Job_Transaction.GetManager(GARRERIAMain, Transaction.Transaction_Type_Tr,
                empID);
            cTransCode.Set(GARRERIAMain, FrmHr_TransCode.TableName, lstJobTran, Job_Transaction.FieldEmployeeID,
                FrmHr_TransCode.FieldDescription, ComboComType.NameOnly, UserProperty.Inquiry);
            cSoPhep.Set(GARRERIAMain, FrmHr_TransCode.TableName, lstJobTran, Job_Transaction.FieldEmployeeID,
                FrmHr_TransCode.FieldDescription, ComboComType.NameOnly, UserProperty.Inquiry);
            cToTime.Set(GARRERIAMain, FrmHr_TransCode.TableName, lstJobTran, Job_Transaction.FieldEmployeeID,
                FrmHr_TransCode.FieldDescription, ComboComType.NameOnly, UserProperty.Inquiry);
        }

        /// <summary>
        /// Resolves the list form type for a table name through the shared UI dictionary.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type for a table name through the HRM dictionary.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        /// <summary>
        /// The child form's layout is saved first, whatever the user answers. When CheckChanged
        /// does not return Cancel, a Yes/No/Cancel prompt follows. Yes saves and then closes, but a
        /// GARRERIAException keeps the form open. Cancel keeps the form open. No closes the form
        /// with DialogResult.Cancel and discards the edits.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (this.frmDetail != null)
            {
                frmDetail.SaveLayout(GARRERIAMain);
            }
            if (CheckChanged() != DialogResult.Cancel)
            {
                var r = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.MsgManager.Msg00010);
                if (r == DialogResult.Yes)
                {
                    try
                    {
                        // DialogResult is Yes only while UpdateRecord runs and is reset to None
                        // before the base close handling.
                        DialogResult = DialogResult.Yes;
                        UpdateRecord();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Msg00011);
                        DialogResult = DialogResult.None;
                        base.OnClosing(e);
                    }
                    catch (GARRERIAException ex)
                    {
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                        e.Cancel = true;
                    }
                }
                else if (r == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                    base.OnClosing(e);
                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Input focus moves onto the child form's toolbar before the base save-and-close runs.
        /// </summary>
        public override void UpdateAndClose()
        {
            bool focus = frmDetail.ToolBar.Focus();
            base.UpdateAndClose();
        }

        /// <summary>
        /// Commits pending edits, checks required fields in palMain, and works out the header key
        /// and the flags for the parent. It then saves the header and the day rows in one
        /// transaction and finally tells the parent list to refresh or drop the record.
        /// </summary>
        public override void UpdateRecord()
        {
            System.Data.Common.DbTransaction dbTransaction = null;
            EndEdit();

            // Nothing is written when the header table has no rows or DataObject reports no
            // changes.
            if (DataObject.DataTable.Rows.Count == 0 || DataObject.HasChanged() == false)
            {
                return;
            }

            CheckFormRequire(palMain);

            // isHeaderKept decides between UpdateChangeRecord and UpdateDeletedRecord on the
            // parent; isRowModified is passed on to UpdateChangeRecord and is set when a second
            // header row is in the Modified state.
            bool isHeaderKept = true;
            object id;
            bool isRowModified = false;

            // Example: with two rows and row 0 Deleted, the key comes from the original version
            // and the parent is told to drop it; with row 0 still present, the key is read from
            // its current value.
            if (this.DataObject.DataTable.Rows.Count > 1)
            {
                if (DataObject.DataTable.Rows[0].RowState == DataRowState.Deleted)
                {
                    // The current values of a deleted row cannot be read, so its key is taken from
                    // the Original version. Setting isHeaderKept to false makes the parent list drop the
                    // record instead of refreshing it.
                    id = DataObject.DataTable.Rows[0][DataObject.IdField, DataRowVersion.Original];
                    isHeaderKept = false;
                }
                else
                {
                    id = DataObject.DataTable.Rows[0][DataObject.IdField];

                    if (this.DataObject.DataTable.Rows.Count > 1)
                    {
                        if (DataObject.DataTable.Rows[1].RowState == DataRowState.Modified)
                        {
                            isRowModified = true;
                        }
                    }
                }
            }
            else
            {
                id = DataObject.DataTable.Rows[0][DataObject.IdField];

                if (this.DataObject.DataTable.Rows.Count > 1)
                {
                    if (DataObject.DataTable.Rows[1].RowState == DataRowState.Modified)
                    {
                        isRowModified = true;
                    }
                }
            }

            // The header is written first and the day rows second on the same transaction, so both
            // are committed or rolled back together.
            using (var cn = GARRERIAMain.DbMain.CreateConnection())
            {
                try
                {
                    cn.Open();
                    dbTransaction = GARRERIAMain.DbMain.BeginTransaction(cn);
                    DataObject.UpdateData(dbTransaction);

                    // The header's leave-type value is the status copied onto day rows.
                    var leaveStatus = (string)DataObject.DataTable.Rows[0][Hr_LeaveType.FieldLeaveType];

                    // For day rows that are not deleted and have IsCongLi equal to 1, the status
                    // and leave ID are overwritten from the header only when they differ, so rows
                    // that already match are not marked Modified. Whatever its flag, every row
                    // that is not deleted then gets the header key.
                    foreach (var row in frmDetail.Leave_New_V1.DataTable.Rows)
                    {
                        var detailRow = (DataRow)row;
                        if (detailRow.RowState != DataRowState.Deleted)
                        {
                            // IsCongLi must hold a value that Convert.ToInt16 accepts.
                            if (Convert.ToInt16(detailRow[Hr_Employee_Leave_New_V1.FieldIsCongLi]) == 1)
                            {
                                if (leaveStatus == Job_Tran_Status.APPROVED)
                                {
                                    if (detailRow[Hr_Employee_Leave_New_V1.FieldStatus].ToString() != Job_Tran_Status.APPROVED)
                                    {
                                        detailRow[Hr_Employee_Leave_New_V1.FieldStatus] = Job_Tran_Status.APPROVED;
                                        detailRow.EndEdit();
                                    }
                                }
                                else
                                {
                                    if (detailRow[Hr_Employee_Leave_New_V1.FieldStatus].ToString() != leaveStatus)
                                    {
                                        detailRow[Hr_Employee_Leave_New_V1.FieldStatus] = leaveStatus;
                                        detailRow.EndEdit();
                                    }
                                }

                                if (detailRow[Hr_Employee_Leave_New_V1.FieldLeaveID].ToString() !=
                                        DataObject.DataTable.Rows[0][Hr_Employee_Leave_About_New.FieldLeaveID]
                                            .ToString())
                                {
                                    detailRow[Hr_Employee_Leave_New_V1.FieldLeaveID] =
                                        DataObject.DataTable.Rows[0][Hr_Employee_Leave_About_New.FieldLeaveID]
                                            .ToString();
                                    detailRow.EndEdit();
                                }
                            }
                        }

                        if (detailRow.RowState != DataRowState.Deleted)
                        {
                            // The cast requires the header's IdField to hold a Guid.
                            detailRow[Hr_Employee_Leave_New_V1.FieldLeaveAboutID] = (Guid)id;
                        }

                    }
                   
                    frmDetail.Leave_New_V1.UpdateData(dbTransaction);
                }
                catch (GARRERIAException ex)
                {
                    if (dbTransaction != null)
                    {
                        dbTransaction.Rollback();
                        dbTransaction = null;
                        throw ex;
                    }
                }

                // Commit runs only while the transaction is still set; the rollback path clears it
                // and rethrows.
                if (dbTransaction != null)
                { 
                    dbTransaction.Commit(); 
                }
            }

            // A copy of the saved header table is taken, and its first row is what the parent
            // receives.
            DataTable dataTableChanged = DataObject.DataTable.Copy();
            // Only FrmDataList and FrmDataTreeList parents are notified; any other parent type
            // gets no update.
            if (FrmParent != null)
            {
                if (isHeaderKept == false)
                {
                    if (FrmParent as FrmDataList != null)
                    {
                        ((FrmDataList)FrmParent).UpdateDeletedRecord(id);
                    }
                    else if (FrmParent as FrmDataTreeList != null)
                    {
                        ((FrmDataTreeList)FrmParent).UpdateDeletedRecord(id);
                    }
                }
                else
                {
                    if (dataTableChanged.Rows.Count > 0)
                    {
                        if (FrmParent as FrmDataList != null)
                        {
                            ((FrmDataList)FrmParent).UpdateChangeRecord(dataTableChanged.Rows[0], isRowModified);
                        }
                        else if (FrmParent as FrmDataTreeList != null)
                        {
                            ((FrmDataTreeList)FrmParent).UpdateChangeRecord(dataTableChanged.Rows[0], isRowModified);
                        }
                    }
                }
            }

            ShowToolBarMSG(GARRERIAMain.MsgManager.Msg00011);

        }

        #region Layout
        /// <summary>
        /// Turns a form into a borderless child control docked to fill the group box; a null form
        /// is ignored.
        /// </summary>
        private void AddFormTo(Form frm, GARRERIAGroupBox g)
        {
            if (frm != null)
            {
                frm.Location = new System.Drawing.Point(0, 0);
                // TopLevel must be false before Parent is set, because WinForms does not allow a
                // top-level form to be added as a child control.
                frm.TopLevel = false;
                frm.TopMost = false;
                frm.ControlBox = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.StartPosition = FormStartPosition.Manual;
                frm.Size = g.ClientSize;
                frm.Dock = DockStyle.Fill;
                frm.Parent = g;
                frm.AutoScroll = true;
                frm.Visible = true;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs only for new records that have a header row. The date is written straight into the
        /// row, then the day rows are rebuilt unless the editor reports DateTime's default value.
        /// </summary>
        private void cFromDate_DateChanged(object sender, EventArgs e)
        {
            if (FlagNew)
            {
                // đủ data chưa
                if (DataObject.DataTable.Rows.Count > 0)
                {
                    var row = DataObject.DataTable.Rows[0];
                    var dateF = ((DateEdit)sender).DateTime;
                    row[Hr_Employee_Leave_About_New.FieldFromDate] = dateF;
                    DateTime minDate = new DateTime();

                    // new DateTime() is 0001-01-01, the value a cleared date editor reports, so a
                    // cleared editor does not trigger a rebuild.
                    if (dateF.CompareTo(minDate) != 0)
                    {
                        UpdateLeaveDetail(row);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors cFromDate_DateChanged for the end date, with the same new-record and
        /// cleared-date rules.
        /// </summary>
        private void cToDate_DateChanged(object sender, EventArgs e)
        {
            if (FlagNew)
            {
                // đủ data chưa
                if (DataObject.DataTable.Rows.Count > 0)
                {
                    var row = DataObject.DataTable.Rows[0];
                    var dateT = ((DateEdit)sender).DateTime;
                    row[Hr_Employee_Leave_About_New.FieldToDate] = dateT;

                    DateTime minDate = new DateTime();

                    if (dateT.CompareTo(minDate) != 0)
                    {
                        UpdateLeaveDetail(row);
                    }
                }
            }
        }

        /// <summary>
        /// Both dates are read back from row 0 through ToString; if one is still empty the
        /// conversion throws, and the message box shows the error.
        /// </summary>
        private void UpdateLeaveDetail(DataRow row){
            try
            {
                DateTime dateFrom = Convert.ToDateTime(DataObject.DataTable.Rows[0][Hr_Employee_Leave_About_New.FieldFromDate].ToString());
                DateTime dateTo = Convert.ToDateTime(DataObject.DataTable.Rows[0][Hr_Employee_Leave_About_New.FieldToDate].ToString());

                // Example: from the 3rd to the 5th gives 2, so the loop visits i = 0, 1 and 2,
                // which is three days.
                int DayAddAdd = GetDateDiff(dateFrom, dateTo);

                string status = string.Empty;

                // The leave ID for day rows comes from the combo and is an empty string when the
                // combo holds null or DBNull.
                if (cLeaveID.ComboBox.EditValue != null)
                {
                    if (cLeaveID.ComboBox.EditValue != DBNull.Value)
                    {
                        status = cLeaveID.ComboBox.EditValue.ToString();
                    }
                }

                if (DayAddAdd >= 0)
                {
                    for (int i = 0; i <= DayAddAdd; i += 1)
                    {
                        // Day rows are matched by MonthDate against the date formatted as
                        // yyyy/MM/dd.
                        DataRow[] rows = frmDetail.Leave_New_V1.DataTable.Select(Hr_Employee_Leave_New_V1.FieldMonthDate + "='" + dateFrom.AddDays(i).ToString("yyyy/MM/dd") + "'");

                        // A missing day is added as a full day with IsCongLi 1 and the current
                        // leave ID; a single match only has its leave ID refreshed, and several
                        // matches are left untouched.
                        if (rows.Length == 0)
                        {
                            DataRow dayRow = frmDetail.Leave_New_V1.AddNew();

                            dayRow[Hr_Employee_Leave_New_V1.FieldMonthDate] = dateFrom.AddDays(i);
                            dayRow[Hr_Employee_Leave_New_V1.FieldIsCongLi] = 1;
                            dayRow[Hr_Employee_Leave_New_V1.FieldLeaveID] = status;
                            dayRow[Hr_Employee_Leave_New_V1.FieldIsHalfDay] = 0;
                            dayRow.EndEdit();
                        }
                        else if (rows.Length == 1)
                        {
                            if (rows[0][Hr_Employee_Leave_New_V1.FieldLeaveID].ToString() != status)
                            {
                                rows[0][Hr_Employee_Leave_New_V1.FieldLeaveID] = status;
                                rows[0].EndEdit();
                            }
                        }
                    }
                }

                // Rows dated outside the range are deleted. Example: narrowing 1–5 to 2–4 deletes
                // days 1 and 5; if the end date is before the start date, every row matches and
                // all are deleted.
                DataRow[] rowsDelete =
                                        frmDetail.Leave_New_V1.DataTable.Select(Hr_Employee_Leave_New_V1.FieldMonthDate + "<'" + dateFrom.ToString("yyyy/MM/dd") + "'"
                                            + " or " + Hr_Employee_Leave_New_V1.FieldMonthDate + ">'" + dateTo.ToString("yyyy/MM/dd") + "'");
                                if (rowsDelete.Length != 0)
                                {
                                    for (var i = 0; i < rowsDelete.Length; i += 1)
                                    {
                                        rowsDelete[i].Delete();
                                    }
                                }

                // After the rows are synced, CalculateDate recomputes using the header's half-day
                // flag and the leave ID stored in the header row.
                row.EndEdit();

                Leave_About.CalculateDate(
                    Convert.ToBoolean(row[Hr_Employee_Leave_About_New.FieldIsHalfDay]),
                    frmDetail.Leave_New_V1.DataTable,
                    row[Hr_Employee_Leave_About_New.FieldLeaveID].ToString());
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// TimeSpan.Days counts whole days and truncates the remainder, so the time of day matters:
        /// the 1st at 18:00 to the 3rd at 08:00 gives 1.
        /// </summary>
        private int GetDateDiff(DateTime dateFrom, DateTime dateTo)
        {
            var result = dateTo - dateFrom;
            return result.Days;
        }

        /// <summary>
        /// The chosen leave ID is written straight into the header row, then the day rows are
        /// recalculated with the current half-day flag.
        /// </summary>
        private void cLeaveID_ComboChange(object sender, EventArgs e)
        {
            var statusLeave = (string)cLeaveID.ComboBox.EditValue;
            DataObject.DataTable.Rows[0][Hr_Employee_Leave_About_New.FieldLeaveID] = statusLeave;
            bool isHalfDay = Convert.ToBoolean(DataObject.DataTable.Rows[0][Hr_Employee_Leave_About_New.FieldIsHalfDay]);
            Leave_About.CalculateDate(isHalfDay, frmDetail.Leave_New_V1.DataTable, statusLeave);
        }

        /// <summary>
        /// The checkbox value is copied into the header row and the day rows are recalculated with
        /// the leave ID currently shown in the combo.
        /// </summary>
        private void cIsHalfDay_CheckedChanged(object sender, EventArgs e)
        {
            var isHalfDay = Convert.ToBoolean(cIsHalfDay.CheckBox.EditValue);
            DataObject.DataTable.Rows[0][Hr_Employee_Leave_About_New.FieldIsHalfDay] = cIsHalfDay.CheckBox.EditValue;
            string statusLeave = (string)cLeaveID.ComboBox.EditValue;
            Leave_About.CalculateDate(isHalfDay, frmDetail.Leave_New_V1.DataTable, statusLeave);
        }

        #endregion
    }
}

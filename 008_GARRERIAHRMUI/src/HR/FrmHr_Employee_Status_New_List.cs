/*
 * Shows employee status records for a date range in a grid and builds status documents for the
 * ticked rows. A period combo fills the from and to date editors, a status combo sets the data
 * object's loadStatus, and cmdLoad reloads Hr_Employee_Status_V2 with the chosen range. The grid
 * lets the user edit only the tick column, and the ticked rows drive the actions. The main action
 * takes the ticked rows of the user's own department, asks for a print template, renders a PDF per
 * employee, writes Hr_Employee_EStatus records, saves them and offers to open the EStatus form.
 * Other handlers pass ticked rows to a print form or an edit form, or hand them back to the caller
 * through tableChose before closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Check the Click wiring in InitializeComponent before changing a handler: cmdLoad runs
    /// fromDateT_ValueChanged, btnNhatKy runs CmdLoad_Click, btn_Print runs Btn_Edit_Click,
    /// btn_Approve runs btnNhatKy_Click and btn_Edit runs Btn_chose_Click.
    /// </summary>
    public class FrmHr_Employee_Status_New_List : FrmDataEditList
    {
        /// <summary>Business of this form</summary>
        private Hr_Employee_Status_V2 _dataObject;
        /// <summary>count emp print</summary>
        private int count_emp_print = 0;
        /// <summary>form wait</summary>
        private DevExpress.Utils.WaitDialogForm dlgWait;
        /// <summary>
        /// When true, every load forces loadStatus to "13,225" and LoadLayout hides all four action
        /// buttons. Only the two-argument constructor sets it.
        /// </summary>
        private bool isNviec;
        /// <summary>
        /// Btn_chose_Click fills this with a copy of the ticked rows just before the form closes,
        /// so a caller reads it after closing. It stays null if the form closes any other way.
        /// </summary>
        public DataTable tableChose;
        /// <summary>
        /// Created on the first CmdLoad_Click run that gets past the template choice, then cleared
        /// and reused on later runs.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Hr_Employee_EStatus tempEStatus;

        private IContainer components;
        private GARRERIASingleComboCom cbReportPeriod;
        private GARRERIADateCom toDateT;
        private GARRERIADateCom fromDateT;
        private GARRERIAButton cmdLoad;
        private GARRERIASingleComboCom cbStatus;
        private GARRERIAButton btnNhatKy;
        private GARRERIAButton btn_Print;
        private GARRERIAButton btn_Approve;
        private GARRERIAButton btn_Edit;

        /// <summary>
        /// Start day to create list
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        /// <summary>
        /// End day to create list
        /// </summary>
        public DateTime mDay_End = DateTime.Today;
        /// <summary>
        /// Both lists are rebuilt on each PrintRecord or CmdLoad_Click run as comma-led entries
        /// that each end in an apostrophe. The last character is dropped before use.
        /// </summary>
        private string emp_list = string.Empty;
        private string emp_list_print = string.Empty;

        /// <summary>
        /// Create a new form
        /// </summary>
        public FrmHr_Employee_Status_New_List()
        {
            // Builds the controls only. Unlike the other constructors it fills no combos and
            // creates no data object.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Employee_Status_New_List(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // The combos are filled after InitializeComponent has created them. LoadData runs
            // last, and because _dataObject is still null, this first call only creates the data
            // object.
            createListPeriodTime(mDay_Start, mDay_End);
            createListStatus();
            this.ConfigGrid();
            this.LoadLayout();
            this.LoadData();
        }

        public FrmHr_Employee_Status_New_List(GARRERIAMain ftsmain, bool isNviec)
            : base(ftsmain)
        {
            // The flag is set before the calls below, so LoadLayout and LoadData already see the
            // mode.
            this.Name = "FrmHr_Employee_Status_New_List";
            this.isNviec = isNviec;
            InitializeComponent();
            createListPeriodTime(mDay_Start, mDay_End);
            createListStatus();
            this.ConfigGrid();
            this.LoadLayout();
            this.LoadData();
        }

        /// <summary>
        /// Loads the main data used to populate this form
        /// </summary>
        public override void LoadData()
        {
            // The first call only builds the data object and passes it the mode flag. Every later
            // call copies mDay_Start and mDay_End into the date editors and the data object, then
            // reloads.
            if (this._dataObject == null)
            {
                this.DataObject = new Hr_Employee_Status_V2(this.GARRERIAMain, isNviec == true ? true : false);
                this._dataObject = (Hr_Employee_Status_V2)this.DataObject;
            }
            else
            {
                fromDateT.DateTime.EditValue = mDay_Start;
                toDateT.DateTime.EditValue = mDay_End;
                this._dataObject.Start_day = mDay_Start;
                this._dataObject.End_day = mDay_End;
                // In flag mode, the fixed list replaces whatever status cbStatus selected.
                if (isNviec)
                {
                    this._dataObject.loadStatus = "13,225";
                }
                this._dataObject.LoadData();
            }
        }

        public override void BindGrid()
        {
            // The grid is built from the data object's own DataSet, so the lookup tables
            // Grd_SEmm_Status and Type_flag_list must already be in it when this runs.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("key_empno"), false, false);
            // istickstatus is the tick column that every action reads. LoadLayout leaves it as the
            // only editable column.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("istickstatus"));

            grid.SetTextColumn(DataObject.GetFieldInfo("txtFull_Name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("txtSex"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("txtStart_Date"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("start_date"));
            // The cell stores the key_semm value but shows the matching txtsem_Status text from
            // Grd_SEmm_Status.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("key_semm"), DataObject.DataSet.Tables["Grd_SEmm_Status"], "txtsem_Status", "key_semm", GARRERIA.Base.Controls.ComboComType.NameOnly, false);

            grid.SetDateColumn(DataObject.GetFieldInfo("from_date"));
            grid.SetTextColumn(DataObject.GetFieldInfo("desc_terminate"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ischeck"));
            grid.SetTextColumn(DataObject.GetFieldInfo("key_TimeTable"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("date_time"));
            grid.SetTextColumn(DataObject.GetFieldInfo("reference"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("filenamesend"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("status_codes"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("subject"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("otherx"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("approved_by"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("perform_by"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("remark"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("separpentyear"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("maternityleavedays"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("number_day4status"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("number_hour4status"));
            grid.SetDateColumn(DataObject.GetFieldInfo("date_4status"));
            grid.SetDateColumn(DataObject.GetFieldInfo("pregnancy_tune"));
            grid.SetDateColumn(DataObject.GetFieldInfo("maternity_tune"));
            grid.SetDateColumn(DataObject.GetFieldInfo("param_tune"));
            grid.SetDateColumn(DataObject.GetFieldInfo("_paramstatus"));
            grid.SetTextColumn(DataObject.GetFieldInfo("txtDept_Indi"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("txtDept"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("txtDatejoin"));
            grid.SetTextColumn(DataObject.GetFieldInfo("txt_From_Period"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("txt_End_Period"), false, false);
            // Same lookup pattern: the flag value is stored and valuededuction3_name is shown.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("valuededuction3_flag"), DataObject.DataSet.Tables["Type_flag_list"], "valuededuction3_name", "valuededuction3_flag", GARRERIA.Base.Controls.ComboComType.NameOnly, false);

            // All columns are configured before BindData attaches the data.
            grid.BindData();
        }

        /// <summary>
        /// Collects the key_semm of each ticked row into emp_list_print and opens the status print
        /// form modally with it. Nothing opens when no row is ticked.
        /// </summary>
        public override void PrintRecord()
        {
            bool focus = ToolBar.Focus();
            emp_list = string.Empty;
            string str = string.Empty;
            this.emp_list_print = string.Empty;
            foreach (DataRow employeeRow in this.DataObject.DataTable.Rows)
            {
                // Deleted rows are skipped because reading their fields throws. A null tick value
                // makes Convert.ToInt16 throw.
                if (employeeRow.RowState != DataRowState.Deleted && Convert.ToInt16(employeeRow["istickstatus"]) == (short)1)
                {
                    str = employeeRow["key_semm"].ToString().Trim();
                    // Each entry is a comma, the value and an apostrophe. With S1 and S2 ticked
                    // this yields ",S1',S2'".
                    this.emp_list_print = this.emp_list_print + "," + str + "'";
                    this.emp_list = this.emp_list + "," + employeeRow["key_empno"].ToString().Trim() + "'";
                }
            }
            if (this.emp_list.Length > 0)
            {
                // Dropping the last character turns that example into ",S1',S2".
                this.emp_list_print = this.emp_list_print.Remove(this.emp_list_print.Length - 1);
                this.emp_list = this.emp_list.Remove(this.emp_list.Length - 1);
                var frmHr_Employee_Status_Print = new FrmHr_Employee_Status_Print(this.GARRERIAMain, (DataTable)null, this.emp_list_print, DateTime.Today);
                DialogResult dg = frmHr_Employee_Status_Print.ShowDialog();
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, then toolbar items are hidden. Previous and Next
            // stay visible.
            base.LoadLayout(ftsmain);
            this.ShowTextFooter = false;
            this.ShowGroupPanel = false;
            this.ToolBar.CopyVisible = BarItemVisibility.Never;
            this.ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            this.ToolBar.FilterVisible = BarItemVisibility.Never;
            this.ToolBar.PreviousVisible = BarItemVisibility.Always;
            this.ToolBar.NextVisible = BarItemVisibility.Always;
            this.ToolBar.RefreshVisible = BarItemVisibility.Never;
            this.ToolBar.UndoVisible = BarItemVisibility.Never;
            this.ToolBar.HelpVisible = BarItemVisibility.Never;
            this.ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            this.ToolBar.SaveVisible = BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            this.ToolBar.SaveEnable = false;
            this.ToolBar.SaveCloseEnable = false;
            this.ToolBar.PrintVisible = BarItemVisibility.Never;
            this.ToolBar.NewVisible = BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = BarItemVisibility.Never;
            this.ToolBar.ImportExcelVisible = BarItemVisibility.Never;
            // Print, approve and edit are hidden in both modes. Only btnNhatKy differs, and it is
            // shown only outside flag mode.
            if (isNviec)
            {
                btnNhatKy.Visible = false;
                btn_Print.Visible = false;
                btn_Approve.Visible = false;
                btn_Edit.Visible = false;
            }
            else
            {
                btnNhatKy.Visible = true;
                btn_Print.Visible = false;
                btn_Approve.Visible = false;
                btn_Edit.Visible = false;
            }
            // Only the tick column accepts edits, so the user can select rows but change nothing
            // else.
            foreach (GridColumn column in this.grid.ViewGrid.Columns)
            {
                if (column.FieldName == "istickstatus")
                    column.OptionsColumn.AllowEdit = true;
                else
                    column.OptionsColumn.AllowEdit = false;
            }
        }

        /// <summary>
        /// Fills the period combo from ReportPeriod.LoadReportPeriod and preselects index 3, the
        /// fourth period in the loaded list.
        /// </summary>
        private void createListPeriodTime(DateTime from, DateTime to)
        {
            ArrayList periods;
            periods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(this.GARRERIAMain);
            this.cbReportPeriod.Set(periods);
            cbReportPeriod.ComboBox.SelectedIndex = 3;
        }
        /// <summary>
        /// Report period change handle
        /// </summary>
        private void cbReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                try
                {
                    // This only updates the fields and the two date editors. Data reloads when
                    // cmdLoad is clicked.
                    var reportPeriod = (ReportPeriod)this.cbReportPeriod.ComboBox.SelectedItem;
                    this.mDay_Start = reportPeriod.DayStart;
                    this.mDay_End = reportPeriod.DayEnd;
                    (this.fromDateT.DateTime.EditValue) = (this.mDay_Start);
                    (this.toDateT.DateTime.EditValue) = (this.mDay_End);
                }
                catch (GARRERIAException garreriaException)
                {
                    base.GARRERIAMain.ExceptionManager.ProcessException(garreriaException);
                }
            }
            catch (GARRERIAException garreriaException1)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(garreriaException1);
            }
        }
        private void createListStatus()
        {
            // Three choices keyed by id. The id, not the shown text, becomes loadStatus, and sle_2
            // is selected by default.
            List<ItemCombobox> lstCode = new List<ItemCombobox>();
            lstCode.Add(new ItemCombobox("sle_2", base.GARRERIAMain.ResourceManager.GetLocalizedText("sle_2", "Thực tế")));

            lstCode.Add(new ItemCombobox("s-2", base.GARRERIAMain.ResourceManager.GetLocalizedText("s-2", "Dự kiến")));

            lstCode.Add(new ItemCombobox("6", base.GARRERIAMain.ResourceManager.GetLocalizedText("6", "Chờ duyệt")));

            this.cbStatus.Set(lstCode);
            (this.cbStatus.ComboBox.EditValue) = ("sle_2");
        }
        /// <summary>
        /// Status change handle
        /// </summary>
        private void cbStatus_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                try
                {
                    // The new status takes effect at the next reload, not immediately.
                    this._dataObject.loadStatus = ((ItemCombobox)this.cbStatus.ComboBox.EditValue).Id;
                }
                catch (GARRERIAException garreriaException)
                {
                    base.GARRERIAMain.ExceptionManager.ProcessException(garreriaException);
                }
            }
            catch (GARRERIAException garreriaException1)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(garreriaException1);
            }
        }

        private void LoadReportReftInPeriod()
        {
            try
            {
                // The dates are read straight from the editors. In flag mode the fixed status
                // overrides cbStatus. Any error goes to BackgroundProcessException.
                this._dataObject.Start_day = Convert.ToDateTime(this.fromDateT.DateTime.EditValue);
                this._dataObject.End_day = Convert.ToDateTime(this.toDateT.DateTime.EditValue);
                if (isNviec)
                {
                    this._dataObject.loadStatus = "13,225";
                }
                this._dataObject.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void fromDateT_ValueChanged(object sender, EventArgs e)
        {
            // Runs on cmdLoad's Click. It syncs mDay_Start and mDay_End from the editors first, so
            // later actions that use these fields match the range just loaded.
            mDay_Start = Convert.ToDateTime(this.fromDateT.DateTime.EditValue);
            mDay_End = Convert.ToDateTime(this.toDateT.DateTime.EditValue);
            LoadReportReftInPeriod();
        }

        private void CmdLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs on btnNhatKy's Click. It makes two passes over one filtered copy: the first
                // counts and lists qualifying rows, and the second writes EStatus records for
                // them. Both passes apply the same tests: tick set, row not deleted, and key_dept
                // equal to the user's department code.
                this.count_emp_print = 0;
                this.dlgWait = new DevExpress.Utils.WaitDialogForm("Please Wait...", GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIAWaiting", "Processing..."), new Size(310, 50));
                this.emp_list = string.Empty;
                string str = string.Empty;
                this.emp_list_print = string.Empty;
                // Rows without key_empno are left out of the copy that both passes iterate.
                DataView filteredView = new DataView(this.DataObject.DataTable);
                filteredView.RowFilter = "key_empno is not null";
                DataTable filteredTable = filteredView.ToTable();
                foreach (DataRow employeeRow in filteredTable.Rows)
                {
                    if (employeeRow.RowState != DataRowState.Deleted)
                    {
                        if (Convert.ToInt16(employeeRow["istickstatus"]) == (short)1)
                        {
                            // Only rows of the department in SystemVars[s_DEPTCODE] qualify, so
                            // ticked rows from other departments are ignored without a message.
                            if (Convert.ToString(employeeRow["key_dept"]).Equals(this.GARRERIAMain.SystemVars[SystemConstant.s_DEPTCODE].ToString()))
                            {
                                str = employeeRow["key_semm"].ToString().Trim();
                                this.emp_list_print = this.emp_list_print + "," + str + "'";
                                this.emp_list = this.emp_list + "," + employeeRow["key_empno"].ToString().Trim() + "'";
                                this.count_emp_print += 1;
                            }
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage("Không hợp lệ");
                        return;
                    }
                }
                // With zero qualifying rows, the else branch shows MAL000510 and nothing is
                // written.
                if (this.count_emp_print > 0)
                {
                    // The wait dialog is hidden while the modal template picker is open.
                    this.dlgWait.Hide();
                    string result = string.Empty;
                    this.emp_list_print = this.emp_list_print.Remove(this.emp_list_print.Length - 1);
                    this.emp_list = this.emp_list.Remove(this.emp_list.Length - 1);
                    var frmHr_Employee_Status_Print = new FrmHr_Employee_Status_Print(this.GARRERIAMain, (DataTable)null, this.emp_list_print, DateTime.Today);
                    if (frmHr_Employee_Status_Print.ShowDialog() == DialogResult.OK)
                    {
                        // result holds the template key chosen on the print form.
                        result = frmHr_Employee_Status_Print.PR_KEY_TRAN_NO_TEMP.ToString();
                    }
                    else
                    {
                        // Cancelling the template choice ends the run before any record is
                        // written.
                        this.dlgWait.Dispose();
                        return;
                    }
                    // A new wait dialog covers the PDF rendering and save phase.
                    this.dlgWait = new DevExpress.Utils.WaitDialogForm("Please Wait...", GARRERIAMain.MsgManager.GetMessageString("MAL000529", "Processing..."), new Size(310, 50));
                    // On reuse, Clear and LoadEmptyData reset tempEStatus before the range is
                    // loaded again.
                    if (this.tempEStatus != null)
                    {
                        this.tempEStatus.Clear();
                        this.tempEStatus.LoadEmptyData();
                    }
                    else
                    {
                        this.tempEStatus = new GARRERIA.HRMBusiness.HR.Hr_Employee_EStatus(this.GARRERIAMain, false, false, "");
                    }
                    // Existing EStatus rows for mDay_Start to mDay_End are loaded, so a matching
                    // employee updates its row instead of adding another.
                    this.tempEStatus.LoadDataByStartDateStatus(mDay_Start, mDay_End);
                    DataRow _dataRow = null;
                    var _temp_word_filepath = new byte[] { };
                    string filekeyword = string.Empty;
                    DataRow data = null;
                    foreach (DataRow employeeRow in filteredTable.Rows)
                    {
                        if (employeeRow.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(employeeRow["istickstatus"]) == (short)1)
                            {
                                if (Convert.ToString(employeeRow["key_dept"]).Equals(this.GARRERIAMain.SystemVars[SystemConstant.s_DEPTCODE].ToString()))
                                {
                                    _dataRow = null;
                                    // When IsUseEStatus is false the loop writes nothing, but
                                    // UpdateData and the approval prompt below still run.
                                    if (this.tempEStatus.IsUseEStatus)
                                    {
                                        try
                                        {
                                            // Rows.Find needs a primary key on Get_Log_Status. A
                                            // missing key or a missing row throws inside this
                                            // block, the empty catch swallows it, and that
                                            // employee gets no record.
                                            data = _dataObject.DataSet.Tables["Get_Log_Status"].Rows.Find(new object[] { employeeRow["key_empno"].ToString() });
                                            // The report filter wraps the employee key in commas,
                                            // so E01 becomes ",E01,".
                                            filekeyword = "," + employeeRow["key_empno"].ToString() + ",";
                                            // The rendered PDF bytes are passed on only when a new
                                            // row is added below.
                                            _temp_word_filepath = CreateEStatusBinary(result, filekeyword);
                                            // Existing records are matched on the pair key_empno
                                            // and key_semm.
                                            _dataRow = this.tempEStatus.DataTable.Rows.Find(new object[] { employeeRow["key_empno"], employeeRow["key_semm"] });
                                            if (_dataRow != null)
                                            {
                                                _dataRow["start_date"] = Convert.ToDateTime(employeeRow["start_date"]);
                                                _dataRow["pregnancy_tune"] = employeeRow["pregnancy_tune"].ToString();
                                                _dataRow["key_status"] = Convert.ToString(data["txtstatus_codes"]);
                                                _dataRow["key_TimeTable"] = result;

                                                // EndEdit closes the row edit. The changes reach
                                                // storage through UpdateData after the loop.
                                                _dataRow.EndEdit();
                                            }
                                            else
                                            {
                                                var drEStatus = this.tempEStatus.AddNewEStatusByObject(employeeRow, Convert.ToString(data["txtstatus_codes"]), result, _temp_word_filepath);
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                            }
                        }
                    }

                    // One save covers every row changed or added in the loop.
                    this.tempEStatus.UpdateData();
                    this.dlgWait.Hide();
                    this.dlgWait.Dispose();
                    // Yes opens the EStatus form for the same date range without blocking this
                    // form.
                    var acceptQues = GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("AcceptEStatus", "Bạn có muốn duyệt cập nhật trạng thái hay không?"));
                    if (acceptQues == DialogResult.Yes)
                    {
                        FrmHr_Employee_EStatus frmEStatus = new FrmHr_Employee_EStatus(this.GARRERIAMain, mDay_Start, mDay_End);
                        frmEStatus.Show();
                    }
                }
                else
                {
                    this.dlgWait.Hide();
                    this.dlgWait.Dispose();
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.GetMessageString("MAL000510", "Please choose employee/N"));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Renders the status report to a temporary PDF, reads it back as bytes and deletes the
        /// file. The report uses the template key pr_key_tranno, which must parse as a decimal, and
        /// the filter pr_key_status. On an exception it logs through BackgroundProcessException and
        /// returns empty. That array is zero-length unless the failure came after the buffer was
        /// sized.
        /// </summary>
        public byte[] CreateEStatusBinary(string pr_key_tranno, string pr_key_status)
        {
            byte[] empty = new byte[0];
            try
            {
                var xtraReport = this.GARRERIAMain.ReportTemplate;
                var signSetting = new GARRERIA.Base.Web.SignSetting(this.GARRERIAMain);
                var cbotrantpl = Convert.ToDecimal(pr_key_tranno);
                var path = this.GARRERIAMain.GetFilePrintTemplate(cbotrantpl);
                string pathFileTemp = signSetting.PathFileTemp;
                string guid = Guid.NewGuid().ToString();
                var rptSalResume = new Rpt_Employee_Status();
                var resume = new Rpt_Employee_Status(base.GARRERIAMain, "attach_esttus", path, 0, pr_key_status, DateTime.Today, false, false, false);

                // PathFileTemp is joined by plain concatenation, so it must end with a directory
                // separator. The GUID gives each export a unique file name.
                string filePath = pathFileTemp + guid + ".pdf";
                guid = Guid.NewGuid().ToString();
                string outPdfFilePath = pathFileTemp + guid + ".pdf";
                resume.ExportToPdf(filePath);
                FileStream _s = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                empty = new byte[(int)_s.Length];
                var length = _s.Read(empty, 0, (int)_s.Length);
                // The stream is closed before FileDelete, because the open handle would otherwise
                // keep the file in use.
                _s.Close();
                Functions.FileDelete(filePath);
                return empty;
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
            return empty;
        }

        private void Btn_Edit_Click(object sender, EventArgs e)
        {
            // Runs on btn_Print's Click. Select runs on a copy of the table, so the rows handed to
            // the edit form belong to that copy, not to this form's data.
            DataRow[] dataRows = this.DataObject.DataTable.Copy().Select("istickstatus=1  and key_empno is not null");
            if (dataRows != null && dataRows.Length != 0)
            {
                var edit = new FrmHr_Employee_Status_Edit(base.GARRERIAMain, true, dataRows, false);
                edit.Show();
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage("Bạn chưa chọn nhân viên nào");
            }
        }

        private void btnNhatKy_Click(object sender, EventArgs e)
        {
            // Runs on btn_Approve's Click. Only Yes opens the EStatus form; No and Cancel do
            // nothing.
            if (GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("AoutosenEStatus", "Có gửi thư mời c?")) == DialogResult.Yes)
            {
                FrmHr_Employee_EStatus frmEStatus = new FrmHr_Employee_EStatus(this.GARRERIAMain, mDay_Start, mDay_End);
                frmEStatus.Show();
            }
        }

        private void Btn_chose_Click(object sender, EventArgs e)
        {
            this.ToolBar.Focus();
            EnumerableRowCollection<DataRow> enumerableRowCollection = DataTableExtensions.AsEnumerable(DataObject.DataTable);
            // Runs on btn_Edit's Click. Field<int> requires the tick column to be non-null and
            // typed int, otherwise it throws.
            EnumerableRowCollection<DataRow> selectedRows = enumerableRowCollection.Where(row => row.Field<int>("istickstatus") == 1);
            // CopyToDataTable throws on an empty sequence, so an empty Clone with the same columns
            // is used instead. That clone then fails the count test below.
            DataTable copyToDataTable = selectedRows.Any() ? DataTableExtensions.CopyToDataTable(selectedRows) : DataObject.DataTable.Clone();
            if (copyToDataTable.Rows.Count > 0)
            {
                tableChose = copyToDataTable;
                // AcceptChanges commits pending edits such as ticks before closing. tableChose
                // already holds its own copy of the rows.
                DataObject.AcceptChanges();
                CloseForm();
            }
            else
            {
                GARRERIAMessageBox.ShowInfoMessage("Có bản ghi chưa chọn!");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Status_New_List));
            this.cbReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.toDateT = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.fromDateT = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cmdLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbStatus = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnNhatKy = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Print = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Approve = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_Edit = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 75);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(0);
            this.groupGrid.Size = new System.Drawing.Size(917, 494);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(2, 2);
            this.groupBox.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox.Size = new System.Drawing.Size(1022, 515);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(0);
            this.split.Size = new System.Drawing.Size(917, 3);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btn_Edit);
            this.groupTop.Controls.Add(this.btn_Approve);
            this.groupTop.Controls.Add(this.btn_Print);
            this.groupTop.Controls.Add(this.btnNhatKy);
            this.groupTop.Controls.Add(this.cbStatus);
            this.groupTop.Controls.Add(this.cmdLoad);
            this.groupTop.Controls.Add(this.cbReportPeriod);
            this.groupTop.Controls.Add(this.toDateT);
            this.groupTop.Controls.Add(this.fromDateT);
            this.groupTop.Margin = new System.Windows.Forms.Padding(0);
            this.groupTop.Size = new System.Drawing.Size(917, 72);
            // 
            // cbReportPeriod
            // 
            this.cbReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cbReportPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReportPeriod.HelpText = "";
            this.cbReportPeriod.LabelLength = 80;
            this.cbReportPeriod.LabelText = "Chu kỳ";
            this.cbReportPeriod.Location = new System.Drawing.Point(3, 7);
            this.cbReportPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cbReportPeriod.Name = "";
            this.cbReportPeriod.Size = new System.Drawing.Size(230, 20);
            this.cbReportPeriod.TabIndex = 4;
            this.cbReportPeriod.Text = "Chu kỳ";
            this.cbReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbReportPeriod_ComboChange);
            // 
            // toDateT
            // 
            this.toDateT.BackColor = System.Drawing.Color.Transparent;
            this.toDateT.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.toDateT.HelpText = "";
            this.toDateT.IsChanged = false;
            this.toDateT.LabelLength = 80;
            this.toDateT.LabelText = "Ngày đến";
            this.toDateT.Location = new System.Drawing.Point(245, 29);
            this.toDateT.Name = "";
            this.toDateT.Size = new System.Drawing.Size(137, 20);
            this.toDateT.TabIndex = 16;
            this.toDateT.Text = "Ngày đến";
            // 
            // fromDateT
            // 
            this.fromDateT.BackColor = System.Drawing.Color.Transparent;
            this.fromDateT.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fromDateT.HelpText = "";
            this.fromDateT.IsChanged = false;
            this.fromDateT.LabelLength = 80;
            this.fromDateT.LabelText = "Ngày từ";
            this.fromDateT.Location = new System.Drawing.Point(245, 7);
            this.fromDateT.Name = "";
            this.fromDateT.Size = new System.Drawing.Size(137, 20);
            this.fromDateT.TabIndex = 15;
            this.fromDateT.Text = "Ngày từ";
            // 
            // cmdLoad
            // 
            this.cmdLoad.HelpText = "";
            this.cmdLoad.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cmdLoad.ImageOptions.Image")));
            this.cmdLoad.Location = new System.Drawing.Point(802, 42);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.ShowToolTips = false;
            this.cmdLoad.Size = new System.Drawing.Size(109, 32);
            this.cmdLoad.TabIndex = 0;
            this.cmdLoad.Text = "Thực hiện";
            this.cmdLoad.Click += new System.EventHandler(this.fromDateT_ValueChanged);
            // 
            // cbStatus
            // 
            this.cbStatus.BackColor = System.Drawing.Color.Transparent;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbStatus.HelpText = "";
            this.cbStatus.LabelLength = 80;
            this.cbStatus.LabelText = "Trạng thái";
            this.cbStatus.Location = new System.Drawing.Point(427, 7);
            this.cbStatus.Margin = new System.Windows.Forms.Padding(4);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(227, 20);
            this.cbStatus.TabIndex = 17;
            this.cbStatus.Text = "Trạng thái";
            this.cbStatus.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbStatus_ComboChange);
            // 
            // btnNhatKy
            // 
            this.btnNhatKy.HelpText = "";
            this.btnNhatKy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNhatKy.ImageOptions.Image")));
            this.btnNhatKy.Location = new System.Drawing.Point(545, 42);
            this.btnNhatKy.Name = "btnNhatKy";
            this.btnNhatKy.Size = new System.Drawing.Size(109, 32);
            this.btnNhatKy.TabIndex = 19;
            this.btnNhatKy.Text = "Gửi Mail";
            this.btnNhatKy.ToolTip = "Ds cần gửi";
            this.btnNhatKy.Click += new System.EventHandler(this.CmdLoad_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.HelpText = "";
            this.btn_Print.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Print.ImageOptions.Image")));
            this.btn_Print.Location = new System.Drawing.Point(677, 42);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(109, 32);
            this.btn_Print.TabIndex = 20;
            this.btn_Print.Text = "In";
            this.btn_Print.ToolTip = "In";
            this.btn_Print.Click += new System.EventHandler(this.Btn_Edit_Click);
            // 
            // btn_Approve
            // 
            this.btn_Approve.HelpText = "";
            this.btn_Approve.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Approve.ImageOptions.Image")));
            this.btn_Approve.Location = new System.Drawing.Point(408, 42);
            this.btn_Approve.Name = "btn_Approve";
            this.btn_Approve.Size = new System.Drawing.Size(109, 32);
            this.btn_Approve.TabIndex = 21;
            this.btn_Approve.Text = "Duyệt";
            this.btn_Approve.Click += new System.EventHandler(this.btnNhatKy_Click);
            // 
            // btn_Edit
            // 
            this.btn_Edit.HelpText = "";
            this.btn_Edit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Edit.ImageOptions.Image")));
            this.btn_Edit.Location = new System.Drawing.Point(140, 42);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(109, 32);
            this.btn_Edit.TabIndex = 22;
            this.btn_Edit.Text = "Sửa";
            this.btn_Edit.Click += new System.EventHandler(this.Btn_chose_Click);
            // 
            // FrmHr_Employee_Status_New_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 572);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FrmHr_Employee_Status_New_List";
            this.Text = "FrmStatus_List";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

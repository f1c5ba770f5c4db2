/*
 * A dialog for choosing a list of employees, a leave date range, a number of leave hours, a leave
 * reason and a note, which it hands back to the caller through public fields. The constructor
 * builds the controls, binds them to columns of the leave data object's table and sets their
 * defaults, then loads the record by id when it is not new. The Choose button opens an employee
 * picker and writes the picked codes into the memo and the bound row. OK copies the control values
 * into the public fields, checks them and closes; the two date validators keep the start from
 * passing the end.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.HR
{
    public class Frm_AddNew_List_Employee_EditDetail : FrmDataEditDetail
    {
        DateTime start_date;

        public DateTime Start_date
        {
            get { return start_date; }
            set { start_date = value; }
        }

        DateTime end_date;

        public DateTime End_date
        {
            get { return end_date; }
            set { end_date = value; }
        }

        /// <summary>
        /// Result fields filled by btn_ok_Click for the caller to read after the form closes. This
        /// DialogResult is a field that hides the inherited Form property of the same name, so
        /// setting it does not touch the form's own property.
        /// </summary>
        public DialogResult DialogResult;
        public decimal leave_hour;
        public string list_check = string.Empty;
        public string comments = string.Empty;
        public string leave_reason_id = string.Empty;
        public DateTime rq_date_start;
        public DateTime rq_date_end;
        /// <summary>
        /// Builds only the controls, with no data object, bindings or defaults.
        /// </summary>
        public Frm_AddNew_List_Employee_EditDetail()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The flags and id are set before the layout and binding calls. The record is fetched by
        /// id only when editing, so a new entry keeps the defaults from SetControls.
        /// </summary>
        public Frm_AddNew_List_Employee_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;
            this.InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            this.BinControls();
            this.SetControls();
            if (!this.FlagNew)
            {
                this.DataObject.LoadDataByID(this.IdValue);
            }

        }
        /// <summary>
        /// Supplies the data object that BinControls, SetControls and the constructor's
        /// LoadDataByID all work on.
        /// </summary>
        public override void LoadData()
        {
            this.DataObject = new Hr_Employee_Leave_About_New(this.GARRERIAMain, IsUseDocument);
        }
        /// <summary>
        /// Each control is bound to one column of the data object's table. The memo carries the
        /// employee code list that btn_add_emp_Click writes.
        /// </summary>
        public override void BinControls()
        {
            Binding bp = this.memo.Memo.DataBindings.Add(GARRERIAConstant.DataMember, this.DataObject.DataSet, this.DataObject.TableName + "." + Hr_Employee_Leave_About_New.Columns.ReasonList);
            Binding bz = this.combo.ComboBox.DataBindings.Add(GARRERIAConstant.DataMember, this.DataObject.DataSet, this.DataObject.TableName + "." + Hr_Employee_Leave_About_New.Columns.LeaveReasonId);
            Binding cj = this.dt_From.DateTime.DataBindings.Add(GARRERIAConstant.DataMember, this.DataObject.DataSet, this.DataObject.TableName + "." + Hr_Employee_Leave_About_New.Columns.LeaveDateFrom);
            Binding ct = this.dt_To.DateTime.DataBindings.Add(GARRERIAConstant.DataMember, this.DataObject.DataSet, this.DataObject.TableName + "." + Hr_Employee_Leave_About_New.Columns.LeaveDateTo);
            Binding dd = this.nb.NumericTextBox.DataBindings.Add(GARRERIAConstant.DataMember, this.DataObject.DataSet, this.DataObject.TableName + "." + Hr_Employee_Leave_About_New.Columns.RQHour);
            Binding dn = this.txt.Textbox.DataBindings.Add(GARRERIAConstant.DataMember, this.DataObject.DataSet, this.DataObject.TableName + "." + Hr_Employee_Leave_About_New.Columns.Comments);

        }
        public override void SetControls()
        {
            // Fills the reason list from a table of that name in the same dataset, using
            // LeaveReasonId as the value and showing only the name.
            this.combo.Set(GARRERIAMain, "HR_Leave_Reason_Emp_Add_New", this.DataObject.DataSet, "HR_Leave_Reason_Emp_Add_New" + "." + Hr_Leave_Reason_Info.Columns.LeaveReasonId, TablePlus.Hr_Leave_Reason_Info.Columns.LeaveReasonName, ComboComType.NameOnly, false);

            // Both dates start at today, so the range begins valid. SetControls runs before
            // LoadDataByID in the constructor.
            this.dt_From.DateTime.DateTime = DateTime.Today;
            this.dt_To.DateTime.DateTime = DateTime.Today;
            // Leave hours accept three decimal places, e.g. 7.5 or 1.125.
            this.nb.SetDecimalPlace(3);
            this.memo.Memo.Properties.ReadOnly = false;
            this.toolbar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never; //Ẩn nút Copy
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never; //Ẩn nút New
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.SaveCloseVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.NextVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.FilterVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.GoItemVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        /// <summary>
        /// Lets the user replace the memo's employee list by picking in a separate form. Any
        /// exception is shown as a message rather than thrown.
        /// </summary>
        private void btn_add_emp_Click(object sender, EventArgs e)
        {

            try
            {
                this.list_check = this.memo.Memo.EditValue != null ? this.memo.Memo.EditValue.ToString() : string.Empty;
                // The picker gets the current list with its semicolons swapped for commas, e.g.
                // "E01;E02" becomes "E01,E02", plus today as both dates.
                var frm = new FrmSelectEmployeeTax(this.GARRERIAMain, System.DateTime.Today, System.DateTime.Today, this.list_check.Replace(";", ","), true, string.Empty, string.Empty, string.Empty);
                frm.MdiParent = FTSMDIForm.ActiveMdiForm;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (frm.TblResult != null)
                    {
                        // An empty or missing result leaves the memo unchanged, so cancelling or
                        // picking nothing keeps the old list.
                        if (frm.TblResult.Rows.Count > 0)
                        {
                            list_check = string.Empty;
                            // Joins the codes of rows that are not deleted with semicolons. With
                            // E01, E02 (deleted) and E03 the list becomes "E01;E03".
                            foreach (var aRow in frm.TblResult.Rows)
                            {
                                var dr = ((DataRow)aRow);

                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    if (list_check.Length == 0)
                                    {
                                        list_check = dr[Tbl_Employee.Columns.EmployeeCode].ToString();
                                    }
                                    else
                                    {
                                        list_check = list_check + ";" + dr[Tbl_Employee.Columns.EmployeeCode].ToString();

                                    }
                                }

                            }
                            this.memo.Memo.EditValue = list_check;
                            // Pushes the new memo value into the bound data row at once, instead
                            // of waiting for the control's binding to commit it.
                            this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Hides the Delete and Save-and-New toolbar items after the base layout is applied.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never; //Ẩn nút xóa
            if (FlagNew) // Ẩn nút lưu và tạo mới nếu nhấn nút Them
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            else
                this.toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        /// <summary>
        /// Skips the check while either date is DateTime.MinValue. If the start is after the end,
        /// e.g. the 5th to the 3rd, cancelling keeps focus in the field until it is fixed.
        /// </summary>
        private void dt_From_Validating(object sender, CancelEventArgs e)
        {
            var dFrom = this.dt_From.DateTime.DateTime;
            var dTo = this.dt_To.DateTime.DateTime;
            if (dFrom == DateTime.MinValue || dTo == DateTime.MinValue)
                return;
            if (dFrom > dTo)
            {
                e.Cancel = true;
                GARRERIAMessageBox.ShowErrorMessage("Từ ngày phải nhỏ hơn hoặc bằng đến ngày");
            }
        }
        /// <summary>
        /// Same rule as dt_From_Validating, run when the end date loses focus, so editing either
        /// side is checked.
        /// </summary>
        private void dt_To_Validating(object sender, CancelEventArgs e)
        {
            var dFrom = this.dt_From.DateTime.DateTime;
            var dTo = this.dt_To.DateTime.DateTime;
            if (dFrom == DateTime.MinValue || dTo == DateTime.MinValue)
                return;
            if (dFrom > dTo)
            {
                e.Cancel = true;
                GARRERIAMessageBox.ShowErrorMessage("Đến ngày phải nhỏ hơn hoặc bằng từ ngày");
            }
        }
        /// <summary>
        /// Reads the public fields, not the controls, so it is only meaningful after btn_ok_Click
        /// has copied them. A value of 0 or a negative hour count fails before the reason is
        /// checked.
        /// </summary>
        private bool CheckSaveData()
        {

            if (leave_hour <= 0)
            {
                GARRERIAMessageBox.ShowErrorMessage("Xin vui lòng nhập Số giờ phép nghỉ lớn hơn 0");
                return false;
            }
            if (string.IsNullOrEmpty(leave_reason_id))
            {
                GARRERIAMessageBox.ShowErrorMessage("Xin vui lòng chọn Lý do phép");
                return false;
            }
            return true;
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // An empty hours box becomes 0, and an empty reason becomes an empty string, so
            // CheckSaveData rejects both.
            leave_hour = this.nb.NumericTextBox.EditValue != null ? Convert.ToDecimal(this.nb.NumericTextBox.EditValue) : 0;
            comments = this.txt.Textbox.EditValue == null ? string.Empty : this.txt.Textbox.EditValue.ToString();
            leave_reason_id = this.combo.ComboBox.EditValue == null ? string.Empty : this.combo.ComboBox.EditValue.ToString();
            rq_date_start = dt_From.DateTime.DateTime;
            rq_date_end = dt_To.DateTime.DateTime;
            // On failure the form stays open. The fields keep the values just copied until the
            // next OK press overwrites them.
            if (!this.CheckSaveData()) return;
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// Closes without setting the result fields' DialogResult to OK.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Disposes the designer component container before the base form's own cleanup.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_AddNew_List_Employee_EditDetail));
            this.memo = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.btn_add_emp = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dt_From = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dt_To = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.combo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txt = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btn_ok = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_close = new GARRERIA.Base.Controls.GARRERIAButton();
            this.nb = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(797, 35);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.nb);
            this.palMain.Controls.Add(this.btn_close);
            this.palMain.Controls.Add(this.btn_ok);
            this.palMain.Controls.Add(this.txt);
            this.palMain.Controls.Add(this.combo);
            this.palMain.Controls.Add(this.dt_To);
            this.palMain.Controls.Add(this.dt_From);
            this.palMain.Controls.Add(this.btn_add_emp);
            this.palMain.Controls.Add(this.memo);
            this.palMain.Size = new System.Drawing.Size(783, 369);
            // 
            // memo
            // 
            this.memo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memo.HelpText = "";
            this.memo.LabelLength = 100;
            this.memo.LabelPosition = GARRERIA.Base.Controls.Position.Top;
            this.memo.LabelText = "Danh sách";
            this.memo.Location = new System.Drawing.Point(31, 17);
            this.memo.Name = "memo";
            this.memo.Size = new System.Drawing.Size(533, 140);
            this.memo.TabIndex = 0;
            this.memo.Text = "Danh sách";
            // 
            // btn_add_emp
            // 
            this.btn_add_emp.Appearance.Options.UseTextOptions = true;
            this.btn_add_emp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_add_emp.HelpText = "";
            this.btn_add_emp.Location = new System.Drawing.Point(580, 17);
            this.btn_add_emp.Name = "btn_add_emp";
            this.btn_add_emp.Size = new System.Drawing.Size(65, 41);
            this.btn_add_emp.TabIndex = 20;
            this.btn_add_emp.Text = "Chọn";
            this.btn_add_emp.Click += new System.EventHandler(this.btn_add_emp_Click);
            // 
            // dt_From
            // 
            this.dt_From.BackColor = System.Drawing.Color.Transparent;
            this.dt_From.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dt_From.HelpText = "";
            this.dt_From.IsChanged = true;
            this.dt_From.LabelLength = 100;
            this.dt_From.LabelText = "Nghỉ từ";
            this.dt_From.Location = new System.Drawing.Point(48, 191);
            this.dt_From.Margin = new System.Windows.Forms.Padding(2);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(269, 22);
            this.dt_From.TabIndex = 21;
            this.dt_From.Text = "Nghỉ từ";
            this.dt_From.Validating += new System.ComponentModel.CancelEventHandler(this.dt_From_Validating);
            // 
            // dt_To
            // 
            this.dt_To.BackColor = System.Drawing.Color.Transparent;
            this.dt_To.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dt_To.HelpText = "";
            this.dt_To.IsChanged = true;
            this.dt_To.LabelLength = 100;
            this.dt_To.LabelText = "Đến ngày";
            this.dt_To.Location = new System.Drawing.Point(345, 191);
            this.dt_To.Margin = new System.Windows.Forms.Padding(2);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(269, 22);
            this.dt_To.TabIndex = 22;
            this.dt_To.Text = "Đến ngày";
            this.dt_To.Validating += new System.ComponentModel.CancelEventHandler(this.dt_To_Validating);
            // 
            // combo
            // 
            this.combo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.combo.HelpText = "";
            this.combo.IsChanged = true;
            this.combo.LabelLength = 100;
            this.combo.LabelText = "Lý do nghỉ phép";
            this.combo.Location = new System.Drawing.Point(48, 251);
            this.combo.Name = "combo";
            this.combo.Size = new System.Drawing.Size(544, 26);
            this.combo.TabIndex = 23;
            this.combo.Text = "Lý do nghỉ phép";
            // 
            // txt
            // 
            this.txt.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txt.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txt.HelpText = "";
            this.txt.LabelLength = 100;
            this.txt.LabelText = "Ghi chú";
            this.txt.Location = new System.Drawing.Point(48, 310);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(544, 22);
            this.txt.TabIndex = 24;
            this.txt.Text = "Ghi chú";
            // 
            // btn_ok
            // 
            this.btn_ok.HelpText = "";
            this.btn_ok.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.ImageOptions.Image")));
            this.btn_ok.Location = new System.Drawing.Point(414, 355);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(2);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(94, 26);
            this.btn_ok.TabIndex = 25;
            this.btn_ok.Text = "Đồng Ý";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_close
            // 
            this.btn_close.HelpText = "";
            this.btn_close.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.ImageOptions.Image")));
            this.btn_close.Location = new System.Drawing.Point(533, 355);
            this.btn_close.Margin = new System.Windows.Forms.Padding(2);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(94, 26);
            this.btn_close.TabIndex = 26;
            this.btn_close.Text = "Đóng";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // nb
            // 
            this.nb.HelpText = "";
            this.nb.IsChanged = true;
            this.nb.LabelLength = 100;
            this.nb.LabelText = "Giờ nghỉ phép";
            this.nb.Location = new System.Drawing.Point(48, 223);
            this.nb.Max = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.nb.Min = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.nb.Name = "nb";
            this.nb.Size = new System.Drawing.Size(228, 27);
            this.nb.TabIndex = 27;
            this.nb.Text = "Giờ nghỉ phép";
            // 
            // Frm_AddNew_List_Employee_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(797, 399);
            this.Name = "Frm_AddNew_List_Employee_EditDetail";
            this.Text = "Frm_AddNew_List_Employee_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the semicolon-separated employee code list, bound to the ReasonList column.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAMemoCom memo;
        private GARRERIA.Base.Controls.GARRERIAButton btn_add_emp;
        private GARRERIA.Base.Controls.GARRERIADateCom dt_From;
        private GARRERIA.Base.Controls.GARRERIADateCom dt_To;
        private GARRERIA.Base.Controls.GARRERIAComboCom combo;
        private GARRERIA.Base.Controls.GARRERIATextCom txt;
        private GARRERIA.Base.Controls.GARRERIAButton btn_ok;
        private GARRERIA.Base.Controls.GARRERIAButton btn_close;
        /// <summary>
        /// Leave-hour input, bound to RQHour and read into leave_hour on OK.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericCom nb;
    }
}

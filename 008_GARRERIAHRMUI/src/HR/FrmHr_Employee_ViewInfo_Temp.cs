/*
 * Lists pending employee records for a chosen date range, grouped in a tree by class and colored
 * by row status, and lets the user add records, edit added ones through detail dialogs, and
 * approve checked ones. The constructor links the tree and grid on the class fields, fills the
 * period combo, binds the grid, loads data and binds the tree, then hooks the row-coloring
 * handlers. The period combo and the View button write mDayStart and mDayEnd, which LoadData
 * copies into the view object before reloading. Approval first calls a stored procedure for all
 * checked rows, and on an "ok" result emails a rendered report per row through ProccessData.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_ViewInfo_Temp : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Typed alias of DataObject, set when LoadData creates the object; later LoadData calls,
        /// the security checks and the date copy all go through it.
        /// </summary>
        private HRMBusiness.HR.Hr_Employee_Info_Temp_New_View mHr_Employee_Info_Temp_New_View;
        /// <summary>
        /// Designer container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Top-docked panel holding the period combo, the two date editors, the four action buttons
        /// and the color legend.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAShadowPanel palFilter;
        private GARRERIA.Base.Controls.GARRERIAButton btnView;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDateEnd;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDateStart;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboPeriod;
        private GARRERIA.Base.Controls.GARRERIAButton btnEdit;
        private GARRERIA.Base.Controls.GARRERIAButton btnAdd;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel palLegend;
        private GARRERIA.Base.Controls.GARRERIALabel lblAdded;
        private GARRERIA.Base.Controls.GARRERIALabel lblAddedColor;
        private GARRERIA.Base.Controls.GARRERIALabel lblLegend;
        private GARRERIA.Base.Controls.GARRERIALabel lblDeleted;
        private GARRERIA.Base.Controls.GARRERIALabel lblDeletedColor;
        private GARRERIA.Base.Controls.GARRERIALabel lblModified;
        private GARRERIA.Base.Controls.GARRERIALabel lblModifiedColor;
        private GARRERIA.Base.Controls.GARRERIAButton btnApprove;
        /// <summary>
        /// Date range of the current query, today by default. cboPeriod_ComboChange and
        /// btnView_Click overwrite it, and LoadData pushes it into the view object on every reload
        /// after the first.
        /// </summary>
        private DateTime mDayStart = DateTime.Today;
        private DateTime mDayEnd = DateTime.Today;

        /// <summary>
        /// Hàm khởi tạo mặc định
        /// </summary>
        public FrmHr_Employee_ViewInfo_Temp()
        {
            // Parameterless path used by the designer: it builds the controls but loads no data
            // and wires no grid styling.
            InitializeComponent();
        }
        /// <summary>
        /// Hàm tạo Form kênh giao tiếp
        /// </summary>
        public FrmHr_Employee_ViewInfo_Temp(GARRERIAMain garreriaMain)
            : base(garreriaMain, NameFormNote)
        {
            // Tree and grid rows share the ClassID key, and ClassID_PARENT is the parent relation,
            // so both views follow the same class grouping.
            RelTreeListIdField = Hr_Employee_Info_Temp_New_View.ClassID;
            RelGridIdField = Hr_Employee_Info_Temp_New_View.ClassID;
            ParentRelGridIdField = Hr_Employee_Info_Temp_New_View.ClassID_PARENT;
            this.ShowTreeList = true;

            InitializeComponent();
            // Today/today as the range picks the first period that covers today, or the first
            // period if none does.
            LoadComboPeriod(mDayStart, mDayEnd);
            BindGrid();

            // Gán chế độ mặc định
            Mode = (GARRERIA.Base.Classes.ListMode)USAUtil.Conv.ToInt(HRMBusiness.HR.Hr_Benefit_Ins_Resolution_Movement.DefautMode);
            // Nạp dữ liệu.
            LoadData();
            // Hiển thị treelist theo dữ liệu vừa nạp.
            BindTreeList();
            // Config TreeList.
            ConfigTreeList();
            // Config Grid.
            ConfigGrid();
            LoadLayout();
            // Focuses the first root node when the tree has one; an empty result leaves nothing
            // focused.
            if (this.treeList.Nodes.Count > 0)
            {
                var tree = this.treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            // The style handlers are hooked only after data and layout are loaded; RowStyle paints
            // by status and RowCellStyle then repaints the focused cell.
            this.grid.ViewGrid.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(ViewGrid_RowStyle);
            this.grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.ViewGrid_RowCellStyle);
        }


        /// <summary>
        /// Mã Form dùng để cấu hình và hiển thị ghi chú
        /// </summary>
        public static string NameFormNote = "FrmHr_Employee";

        /// <summary>
        /// Load giao diện của chức năng
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Set before the base call so the base layout can show the note area.
            AllowShowNote = true;
            base.LoadLayout(ftsmain);
            // Tooltips come from the "FrmHr_DataList" resource section, each looked up by its own
            // key.
            btnApprove.ToolTip = ftsmain.ResourceManager.GetLocalizedText("FrmHr_DataList", "Export_excel_data");

            btnView.ToolTip = ftsmain.ResourceManager.GetLocalizedText("FrmHr_DataList", "Review_resul");

            btnAdd.ToolTip = ftsmain.ResourceManager.GetLocalizedText("FrmHr_DataList", "Sent_email");

            btnEdit.ToolTip = ftsmain.ResourceManager.GetLocalizedText("FrmHr_DataList", "Delete_frole");

            // The toolbar's Edit, New and Delete items are hidden; those actions go through the
            // buttons on the filter panel.
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;

            // The view is made editable, then every column is locked, then only the check-all
            // column is unlocked, so that checkbox is the single cell a user can change.
            this.grid.ViewGrid.OptionsBehavior.Editable = true;
            foreach (GridColumn d in this.grid.ViewGrid.Columns)
            {
                this.grid.ViewGrid.Columns[d.FieldName].OptionsColumn.AllowEdit = false;
            }
            this.grid.ViewGrid.Columns[Hr_Employee_Info_Temp_New_View.Check_all_Entire_Fielld_Name].OptionsColumn.AllowEdit = true;
        }

        /// <summary>
        /// Nạp dữ liệu cũng như tham số
        /// </summary>
        public override void LoadData()
        {
            // First call: creates the view object (no reload here) and keeps a typed reference.
            // Later calls: copy the current date range into it and reload through
            // DataObject.LoadData.
            if (this.DataObject == null)
            {
                DataObject = new Hr_Employee_Info_Temp_New_View(this.GARRERIAMain, true);
                mHr_Employee_Info_Temp_New_View = (Hr_Employee_Info_Temp_New_View)DataObject;
            }
            else
            {
                mHr_Employee_Info_Temp_New_View.Start_Date = mDayStart;
                mHr_Employee_Info_Temp_New_View.End_Date = mDayEnd;

                DataObject.LoadData();
            }
        }
        /// <summary>
        /// Bind dữ liệu vào grid.
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid over the view object's table, then configures columns one by one;
            // BindData must come last so the configured columns are used.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            // The id column is described through Hr_Resolution_Contract's id field name.
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Resolution_Contract.Id_Fielld_Name), true, true);
            // The check-all column is the one LoadLayout leaves editable.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Check_all_Entire_Fielld_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Manage_Code_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Full_Name_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Address_Phone_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Email_Fielld_Name), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Date_Of_Birth_Fielld_Name), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Address_Temporary_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Address_Permanent_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Address_MailBox_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Sex_Fielld_Name), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Range_Date_Identity_Card_Fielld_Name), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Range_Place_Identity_Card_Fielld_Name), true, true);
            // "STATUS_ROW" is added by literal name; ViewGrid_RowStyle reads the same literal to
            // color each row.
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS_ROW"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Type_Card_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Status_Row_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info.Code_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Code_MST_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Code_SSBH_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Code_Bank_Account_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Bank_Account_Name_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.ParentId_Fielld_Name), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.ClassID), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.ClassName), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.ClassID_PARENT), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Hire_Date_Fielld_Name), "", "");
            // The five flag columns shown as header checkboxes are the ones EditObject reads to
            // decide which dialogs to open.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Check_Position_Fielld_Name));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Check_Status_Fielld_Name));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Check_Contract_Fielld_Name));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Check_Sub_Contract_Fielld_Name));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Check_Entire_Fielld_Name));
            grid.BindData();
        }

        /// <summary>
        /// Cấu hiển thị chút thông tin.
        /// </summary>
        public override void ConfigShowNote(string nameForm)
        {
            // The passed name is ignored; notes are always configured under NameFormNote.
            base.ConfigShowNote(NameFormNote);
        }

        /// <summary>
        /// Hiển thị chút thông tin.
        /// </summary>
        public override void ShowNote(string nameForm)
        {
            // As in ConfigShowNote, the note is always looked up by NameFormNote whatever name is
            // passed.
            base.ShowNote(NameFormNote);
        }

        /// <summary>
        /// Paints whole rows by their STATUS_ROW value: Added light green, Modified yellow, Deleted
        /// red, any other value left as is.
        /// </summary>
        private void ViewGrid_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Only data rows are styled; negative handles belong to group and special rows, which
            // have no STATUS_ROW cell.
            if (e.RowHandle >= 0)
            {
                string STATUS_ROW = this.grid.ViewGrid.GetRowCellValue(e.RowHandle, "STATUS_ROW").ToString();
                if (STATUS_ROW == Status_Row_State.Added)
                {
                    e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                }
                else if (STATUS_ROW == Status_Row_State.Modifiled)
                {
                    e.Appearance.BackColor = System.Drawing.Color.Yellow;
                }
                else if (STATUS_ROW == Status_Row_State.Deleted)
                {
                    e.Appearance.BackColor = System.Drawing.Color.Red;
                }
                // High priority makes this row color win over column appearances, so the status
                // color shows across all cells.
                e.HighPriority = true;
            }
        }

        /// <summary>
        /// Nạp danh sách kỳ báo cáo lên combo và chọn kỳ bao trọn từ ngày đến ngày
        /// </summary>
        /// <param name="day_start">từ ngày</param>
        /// <param name="day_end">đến ngày</param>
        public void LoadComboPeriod(DateTime day_start, DateTime day_end)
        {
            // Fills the combo and preselects index 0, then scans for the first period whose range
            // covers the requested one. Example: periods Jan 1–Jan 31 and Jan 1–Dec 31 with
            // request Jan 10–Jan 10 give index 0, since the first already covers it; a request of
            // Jan 10–Feb 5 skips it and picks the year. If none covers the range, index 0 stays.
            ArrayList periods = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
            this.cboPeriod.Set(periods);
            this.cboPeriod.ComboBox.SelectedIndex = 0;
            int stt = 0;
            while (stt < cboPeriod.ComboBox.Properties.Items.Count)
            {
                ReportPeriod period = (ReportPeriod)this.cboPeriod.ComboBox.Properties.Items[stt];
                if (period.DayStart <= day_start)
                {
                    if (period.DayEnd >= day_end)
                    {
                        this.cboPeriod.ComboBox.SelectedIndex = stt;
                        break;
                    }
                }
                stt += 1;
            }
        }

        /// <summary>
        /// Copies the chosen period's bounds both into the date editors and into mDayStart/mDayEnd,
        /// but does not reload; the user still has to press View.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod period = (ReportPeriod)this.cboPeriod.ComboBox.SelectedItem;
                this.txtDateStart.DateTime.EditValue = period.DayStart;
                this.txtDateEnd.DateTime.EditValue = period.DayEnd;
                mDayStart = period.DayStart;
                mDayEnd = period.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; other exceptions are not handled in this
                // method.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Reads the range from the date editors, so a manual edit of the dates overrides the
        /// period chosen in the combo.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            mDayStart = (DateTime)this.txtDateStart.DateTime.EditValue;

            mDayEnd = (DateTime)this.txtDateEnd.DateTime.EditValue;
            LoadData();
            if (this.treeList.Nodes.Count > 0)
            {
                // After the reload, focus returns to the first root node so the tree again starts
                // from a selection.
                var tree = this.treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }
        /// <summary>
        /// Bind cây giao tiếp
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the DataSet table named by
            // Hr_Benefit_Ins_Resolution_Movement.NameTable, keyed by ClassID with ParentId as
            // parent key, and shows those two fields plus ClassName.
            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_Benefit_Ins_Resolution_Movement.NameTable], HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.ClassID, HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.ParentId_Fielld_Name);
            treeList.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.ClassID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.ParentId_Fielld_Name), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.ClassName), true);
            treeList.BindData();
        }

        /// <summary>
        /// Opens the update form with an empty Guid and the true flag for a new record; the list
        /// reloads only when the dialog returns OK.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The add-permission check runs before any dialog opens; an exception it raises is
                // handed to ExceptionManager by the catch blocks below.
                this.GARRERIAMain.SecurityManager.CheckSecurity(mHr_Employee_Info_Temp_New_View.GARRERIAFunction, mHr_Employee_Info_Temp_New_View.mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.AddAction, string.Empty);
                Guid Id = Guid.Empty;
                var frm = new FrmHr_Employee_Update_Info(GARRERIAMain, true, Id);
                var result = frm.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    LoadData();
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
        /// <summary>
        /// Repaints in white the cell of the focused row whose column Name equals the focused
        /// column's FieldName, so that cell stands out against the status color.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            string columName = grid.ViewGrid.FocusedColumn.FieldName;
            int focusHandle = grid.ViewGrid.FocusedRowHandle;
            if (e.RowHandle == focusHandle)
            {
                if (e.Column.Name == columName)
                {
                    e.Appearance.BackColor = System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// Edits the focused row only when its status is Added; other statuses get the
        /// "Fix_not_done" error. Any exception, including one from a missing focused row, goes to
        /// ProcessException.
        /// </summary>
        private void EditObject(object sender, EventArgs e)
        {
            // Empty Guid passed as the first id to the list-style edit forms; the row's own id
            // goes as the second argument.
            Guid new_id = Guid.Empty;
            try
            {
                this.GARRERIAMain.SecurityManager.CheckSecurity(mHr_Employee_Info_Temp_New_View.GARRERIAFunction, mHr_Employee_Info_Temp_New_View.mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.EditAction, string.Empty);
                DataRow cRow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                object Id = cRow[DataObject.IdField];
                string status = cRow[HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Status_Row_Fielld_Name].ToString();
                // Convert.ToBoolean throws on DBNull, so each flag column must hold a value;
                // otherwise the catch below receives the error.
                bool Check_Position = Convert.ToBoolean(cRow[Hr_Employee_Info_Temp_New_View.Check_Position_Fielld_Name]);
                bool Check_Status = Convert.ToBoolean(cRow[Hr_Employee_Info_Temp_New_View.Check_Status_Fielld_Name]);
                bool Check_Contract = Convert.ToBoolean(cRow[Hr_Employee_Info_Temp_New_View.Check_Contract_Fielld_Name]);
                bool Check_Sub_Contract = Convert.ToBoolean(cRow[Hr_Employee_Info_Temp_New_View.Check_Sub_Contract_Fielld_Name]);
                bool Check_Entire = Convert.ToBoolean(cRow[Hr_Employee_Info_Temp_New_View.Check_Entire_Fielld_Name]);
                if (status == Status_Row_State.Added)
                {
                    // When all five flags are set the whole record opens in the update form;
                    // otherwise each set flag opens its own dialog in turn. Example: only
                    // Check_Position and Check_Contract true opens the EditDetail form and then
                    // the Status list form.
                    if (!(Check_Position && Check_Status && Check_Contract && Check_Sub_Contract && Check_Entire))
                    {
                        if (Check_Position == true)
                        {
                            // Each dialog reloads the list on OK before the next flag is tested,
                            // so later dialogs run after a reload but still use the Id read above.
                            var frm = new FrmHr_Employee_Info_Temp_New_EditDetail(GARRERIAMain, String.Empty, false, false, new Guid(Id.ToString()), true);
                            DialogResult result = frm.ShowDialog(this);

                            if (result == DialogResult.OK)
                            {
                                LoadData();
                            }
                        }

                        if (Check_Status == true)
                        {
                            // The Check_Status flag opens the position list form.
                            var frm = new FrmHr_Employee_Position_Temp_New_EditList(GARRERIAMain, new_id, Id, false, string.Empty, false, false);
                            DialogResult result = frm.ShowDialog(this);

                            if (result == DialogResult.OK)
                            {
                                LoadData();
                            }
                        }

                        if (Check_Contract == true)
                        {
                            // The Check_Contract flag opens the status list form.
                            var frm = new FrmHr_Employee_Status_Temp_New_EditList(GARRERIAMain, new_id, Id, false, string.Empty, false, false);
                            DialogResult result = frm.ShowDialog(this);

                            if (result == DialogResult.OK)
                            {
                                LoadData();
                            }
                        }

                        if (Check_Sub_Contract == true)
                        {
                            // The Check_Sub_Contract flag opens the contract list form.
                            var frm = new FrmHr_Employee_Contract_Temp_New_EditList(GARRERIAMain, new_id, Id, false, string.Empty, false, false);
                            DialogResult result = frm.ShowDialog(this);

                            if (result == DialogResult.OK)
                            {
                                LoadData();
                            }
                        }

                        if (Check_Entire == true)
                        {
                            // The Check_Entire flag opens the other-details form for the same Id.
                            var frm = new FrmHr_Employee_Other_Temp_New_EditDetail(GARRERIAMain, new Guid(Id.ToString()), string.Empty, false, false, false);
                            DialogResult result = frm.ShowDialog(this);

                            if (result == DialogResult.OK)
                            {
                                LoadData();
                            }
                        }
                    }
                    else
                    {
                        // The false flag with the row's id opens the update form for this existing
                        // record.
                        var frm = new FrmHr_Employee_Update_Info(GARRERIAMain, false, new Guid(Id.ToString()));
                        DialogResult result = frm.ShowDialog(this);

                        if (result == DialogResult.OK)
                        {
                            LoadData();
                        }
                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_ViewInfo_Temp", "Fix_not_done"));
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Approves every row whose select column is true; nothing checked shows an error and stops
        /// before any confirmation.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            string Message = string.Empty;
            string CodeStr = string.Empty;
            var cRow_Checkes = DataObject.DataTable.Select(GARRERIA.HRMBusiness.HR.Hr_Employee_Info_Temp_New_View.Check_Select_Fielld_Name + " = true");
            if (cRow_Checkes.Count() <= 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.ShareBusiness.HR.Hr_Employee.TitleMsg, GARRERIA.ShareBusiness.HR.Hr_Employee.NotiCheckRow));
                return;
            }
            DialogResult result = GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_ViewInfo_Temp", "Approve_for_employee_](list_candidate1"));
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                foreach (DataRow cRow in cRow_Checkes)
                {
                    // Joins employee codes with a leading comma then strips the first character.
                    // Example: codes A12 and B07 give ",A12,B07", then "A12,B07".
                    CodeStr += "," + cRow[HRMBusiness.HR.Hr_Employee_Info.Code_Fielld_Name].ToString();
                }
                if (CodeStr.Length > 0)
                {
                    CodeStr = CodeStr.Remove(0, 1);
                }

                // The command text is run as a stored procedure with the code list, the login name
                // and a string output parameter of up to 1000 characters.
                string sqlCommand = GARRERIA.ShareBusiness.HR.Hr_Employee.ValidApprovemultiple;
                System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                this.GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIA.ShareBusiness.HR.Hr_Employee.ParamCodeStr, DbType.String, CodeStr);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIA.ShareBusiness.HR.Hr_Employee.ParamUserName, DbType.String, this.GARRERIAMain.SecurityManager.UserInfo.LoginName);
                this.GARRERIAMain.DbMain.AddOutParameter(cmd, GARRERIA.ShareBusiness.HR.Hr_Employee.ParamResult, DbType.String, 1000);
                int count = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                // An output of exactly "ok" counts as success and leaves Message empty; any other
                // value becomes the error text.
                Message = USAUtil.Conv.ToString(cmd.Parameters[GARRERIA.ShareBusiness.HR.Hr_Employee.ParamResult].Value) == "ok" ? string.Empty : cmd.Parameters[GARRERIA.ShareBusiness.HR.Hr_Employee.ParamResult].Value.ToString();

                if (Message.Length > 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(Message);
                }
                else
                {
                    // Mails go out one row at a time; ProccessData swallows its own exceptions, so
                    // a failure for one row does not stop the mails of later rows.
                    foreach (DataRow cRow in cRow_Checkes)
                    {
                        ProccessData(cRow);
                    }
                }

                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Employee_ViewInfo_Temp", "Successal"));
                LoadData();
            }
        }

        /// <summary>
        /// Builds and sends one approval email for a single approved row: collects recipient codes
        /// from the mail setup rows that match the row's classes, resolves the codes to addresses,
        /// renders the row's report as HTML and sends it. Every exception ends the method quietly.
        /// </summary>
        private void ProccessData(DataRow cRow)
        {
            try
            {
                string SendMailApproveEmployee = string.Empty;
                string SendMailApproveHr = string.Empty;
                string SendMailApproveReview = string.Empty;
                string SendMailApproveApprover = string.Empty;
                string mail_to_codes = string.Empty;
                string mail_cc_codes = string.Empty;
                string mail_list_to = string.Empty;
                string mail_list_cc = string.Empty;
                // The first query is filtered by the Portal constant and returns the mail setup
                // rows.
                string mail_list_wait = GARRERIA.ShareBusiness.HR.Hr_Employee.Portal;
                DataTable DataMail = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIA.ShareBusiness.HR.Hr_Employee.NameTable_Send_Mail, GARRERIA.ShareBusiness.HR.Hr_Employee.ParamCode, GARRERIA.ShareBusiness.HR.Hr_Employee.ParamMailListWait, mail_list_wait);
                if (DataMail.Rows.Count > 0)
                {
                    foreach (DataRow cRowMail in DataMail.Rows)
                    {
                        // The row's ClassID_PARENT is a comma-separated list of class ids; a setup
                        // row applies when its ClassID equals one of them. Example: "10,12"
                        // matches a setup row with ClassID "12" but not "1".
                        string class_parent = cRow[Hr_Employee_Info_Temp_New_View.ClassID_PARENT].ToString();
                        if (class_parent.Split(',').ToList().FindIndex(code => code == cRowMail[Hr_Employee_Info_Temp_New_View.ClassID].ToString()) > -1)
                        {
                            if (cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.TYPE_SEND_MAIL_EMPLOYEE].ToString().Length > 0)
                            {
                                // Each recipient kind is gathered separately with a leading comma,
                                // which the block after the loop strips.
                                SendMailApproveEmployee += "," + cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.TYPE_SEND_MAIL_EMPLOYEE].ToString();
                            }
                            if (cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.TYPE_SEND_MAIL_HR_ADMIN].ToString().Length > 0)
                            {
                                SendMailApproveHr += "," + cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.TYPE_SEND_MAIL_HR_ADMIN].ToString();
                            }
                            if (cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.TYPE_SEND_MAIL_REVIEW_MANAGER].ToString().Length > 0)
                            {
                                SendMailApproveReview += "," + cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.TYPE_SEND_MAIL_REVIEW_MANAGER].ToString();
                            }
                            if (cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.TYPE_SEND_MAIL_APPROVE].ToString().Length > 0)
                            {
                                SendMailApproveApprover += "," + cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.TYPE_SEND_MAIL_APPROVE].ToString();
                            }
                        }
                    }
                }

                if (SendMailApproveEmployee.Length > 0)
                {
                    SendMailApproveEmployee = SendMailApproveEmployee.Remove(0, 1);
                }
                if (SendMailApproveHr.Length > 0)
                {
                    SendMailApproveHr = SendMailApproveHr.Remove(0, 1);
                }
                if (SendMailApproveReview.Length > 0)
                {
                    SendMailApproveReview = SendMailApproveReview.Remove(0, 1);
                }
                if (SendMailApproveApprover.Length > 0)
                {
                    SendMailApproveApprover = SendMailApproveApprover.Remove(0, 1);
                }
                // Employee and approver codes go to To, HR admin and review manager codes go to
                // CC, each pair joined with a comma.
                mail_to_codes = SendMailApproveEmployee + "," + SendMailApproveApprover;
                mail_cc_codes = SendMailApproveHr + "," + SendMailApproveReview;

                if (mail_to_codes.Length > 0)
                {
                    // Duplicates are removed before the lookup. Example: employee "E1,E2" and
                    // approver "E2" give "E1,E2,E2", then "E1,E2".
                    mail_to_codes = string.Join(",", mail_to_codes.Split(',').ToList().Distinct<string>().ToArray<string>());
                    // Filter_Code_In plus the code list formatted by PopulateString becomes the
                    // filter value for the employee-email query.
                    mail_list_wait = GARRERIA.ShareBusiness.HR.Hr_Employee.Filter_Code_In + GARRERIA.Base.Utilities.Functions.PopulateString(mail_to_codes);
                    DataTable DataMail_list_to = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIA.ShareBusiness.HR.Hr_Employee.NameTable_Send_Mail_Employee, GARRERIA.ShareBusiness.HR.Hr_Employee.ParamCode, GARRERIA.ShareBusiness.HR.Hr_Employee.ParamMailListWait, mail_list_wait);
                    if (DataMail_list_to.Rows.Count > 0)
                    {
                        foreach (DataRow cRowMail in DataMail_list_to.Rows)
                        {
                            if (cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.Email].ToString().Length > 0)
                            {
                                mail_list_to += "," + cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.Email].ToString();
                            }
                        }
                        if (mail_list_to.Length > 0)
                        {
                            // Non-empty emails are joined with commas, the leading comma dropped,
                            // and every comma replaced by Mail_Separator; rows with an empty email
                            // are skipped.
                            mail_list_to = mail_list_to.Remove(0, 1).Replace(",", GARRERIA.ShareBusiness.HR.Hr_Employee.Mail_Separator);
                        }
                    }
                }

                if (mail_cc_codes.Length > 0)
                {
                    // Same dedupe as for To; the CC addresses are looked up through the HR-admin
                    // send-mail table.
                    mail_cc_codes = string.Join(",", mail_cc_codes.Split(',').ToList().Distinct<string>().ToArray<string>());
                    mail_list_wait = GARRERIA.ShareBusiness.HR.Hr_Employee.Filter_Code_In + GARRERIA.Base.Utilities.Functions.PopulateString(mail_cc_codes);
                    DataTable DataMail_list_cc = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, GARRERIA.ShareBusiness.HR.Hr_Employee.NameTable_Send_Mail_Hr_Admin, GARRERIA.ShareBusiness.HR.Hr_Employee.ParamCode, GARRERIA.ShareBusiness.HR.Hr_Employee.ParamMailListWait, mail_list_wait);
                    if (DataMail_list_cc.Rows.Count > 0)
                    {
                        foreach (DataRow cRowMail in DataMail_list_cc.Rows)
                        {
                            if (cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.Email].ToString().Length > 0)
                            {
                                mail_list_cc += "," + cRowMail[GARRERIA.ShareBusiness.HR.Hr_Employee.Email].ToString();
                            }
                        }
                        if (mail_list_cc.Length > 0)
                        {
                            mail_list_cc = mail_list_cc.Remove(0, 1).Replace(",", GARRERIA.ShareBusiness.HR.Hr_Employee.Mail_Separator);
                        }
                    }
                }

                string FileReportTemplate = string.Empty;
                DevExpress.XtraReports.UI.XtraReport RptReport = this.GARRERIAMain.ReportTemplate;
                string sqlCommand = GARRERIA.ShareBusiness.HR.Hr_Employee.SQL_GetPackageTwo;
                System.Data.Common.DbCommand objcommand_file = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // The scalar result is read as a decimal file id; a null result leaves the
                // template path empty.
                object ServerFile = this.GARRERIAMain.DbMain.ExecuteScalar(objcommand_file);
                if (ServerFile != null)
                {
                    FileReportTemplate = GARRERIA.Base.Forms.FrmTranPrint.GetFile(this.GARRERIAMain, Convert.ToDecimal(ServerFile));
                }
                string Note = "Employee Form";
                // The report is created for this row's employee code only. It replaces the
                // template taken from GARRERIAMain above.
                RptReport = new HRMReport.HR.Rpt_Hr_Info_Temp_New(this.GARRERIAMain, Note, FileReportTemplate, 1, cRow[GARRERIA.HRMBusiness.HR.Hr_Employee_Info.Code_Fielld_Name].ToString());
                string htmlBody = string.Empty;
                if (RptReport != null)
                {
                    // The report is exported to HTML in memory, rewound to the start and read back
                    // as the mail body.
                    MemoryStream ms = new System.IO.MemoryStream();
                    try
                    {
                        RptReport.ExportToHtml(ms);
                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        htmlBody = new StreamReader(ms).ReadToEnd();
                    }
                    catch (GARRERIAException ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        ms.Close();
                        ms.Flush();
                    }
                }

                // To, CC, body and subject all come from the values built above; the subject is
                // the report's email export subject.
                bool SendFileByMail = new ShareBusiness.HR.Sys_SendMail(this.GARRERIAMain)
                {
                    list_to = mail_list_to,
                    list_cc = mail_list_cc,
                    htmlBody = htmlBody,
                    subject_mail = RptReport.ExportOptions.Email.Subject
                }.Send_Mail(false);
            }
            catch (GARRERIAException)
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form dispose its own
        /// parts.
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

        /// <summary>
        /// Lays out the filter panel: period combo above the From/To date editors, then View, Add,
        /// Edit and Approve buttons and a legend of color swatches. It wires btnView to
        /// btnView_Click, btnAdd to btnAdd_Click, btnEdit to EditObject, btnApprove to
        /// btnApprove_Click and the combo's ComboChange to cboPeriod_ComboChange, and sets the
        /// child order so the toolbar, the filter panel and the main panel stack from the top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_ViewInfo_Temp));
            this.palFilter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnApprove = new GARRERIA.Base.Controls.GARRERIAButton();
            this.palLegend = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.lblDeleted = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblDeletedColor = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblModified = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblModifiedColor = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblAdded = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblAddedColor = new GARRERIA.Base.Controls.GARRERIALabel();
            this.lblLegend = new GARRERIA.Base.Controls.GARRERIALabel();
            this.btnEdit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtDateEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDateStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palFilter)).BeginInit();
            this.palFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLegend)).BeginInit();
            this.palLegend.SuspendLayout();
            this.SuspendLayout();
            // toolbar
            this.toolbar.Size = new System.Drawing.Size(1184, 31);
            // palMain
            this.palMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 101);
            this.palMain.Size = new System.Drawing.Size(1184, 425);
            // split
            this.split.Size = new System.Drawing.Size(5, 425);
            // palBottom
            this.palBottom.Location = new System.Drawing.Point(0, 526);
            this.palBottom.Size = new System.Drawing.Size(1184, 35);
            // palRight
            this.palRight.Location = new System.Drawing.Point(884, 0);
            this.palRight.Size = new System.Drawing.Size(300, 425);
            // splitRight
            this.splitRight.Location = new System.Drawing.Point(879, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 425);
            // palFilter
            this.palFilter.BorderColor = System.Drawing.Color.Empty;
            this.palFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palFilter.Controls.Add(this.btnApprove);
            this.palFilter.Controls.Add(this.palLegend);
            this.palFilter.Controls.Add(this.btnEdit);
            this.palFilter.Controls.Add(this.btnAdd);
            this.palFilter.Controls.Add(this.btnView);
            this.palFilter.Controls.Add(this.txtDateEnd);
            this.palFilter.Controls.Add(this.txtDateStart);
            this.palFilter.Controls.Add(this.cboPeriod);
            this.palFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.palFilter.Location = new System.Drawing.Point(0, 31);
            this.palFilter.Name = "palFilter";
            this.palFilter.NoBorderColor = false;
            this.palFilter.ShowCaption = false;
            this.palFilter.Size = new System.Drawing.Size(1184, 70);
            this.palFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palFilter.TabIndex = 4;
            this.palFilter.Text = "palFilter";
            // btnApprove
            this.btnApprove.HelpText = "";
            this.btnApprove.Image = ((System.Drawing.Image)(resources.GetObject("btnApprove.Image")));
            this.btnApprove.Location = new System.Drawing.Point(820, 36);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(100, 28);
            this.btnApprove.TabIndex = 7;
            this.btnApprove.Text = "Approve";
            this.btnApprove.ToolTip = "";
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // palLegend
            this.palLegend.BorderColor = System.Drawing.Color.Empty;
            this.palLegend.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palLegend.Controls.Add(this.lblDeleted);
            this.palLegend.Controls.Add(this.lblDeletedColor);
            this.palLegend.Controls.Add(this.lblModified);
            this.palLegend.Controls.Add(this.lblModifiedColor);
            this.palLegend.Controls.Add(this.lblAdded);
            this.palLegend.Controls.Add(this.lblAddedColor);
            this.palLegend.Controls.Add(this.lblLegend);
            this.palLegend.Location = new System.Drawing.Point(930, 5);
            this.palLegend.Name = "palLegend";
            this.palLegend.NoBorderColor = false;
            this.palLegend.ShowCaption = false;
            this.palLegend.Size = new System.Drawing.Size(245, 60);
            this.palLegend.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palLegend.TabIndex = 8;
            this.palLegend.Text = "palLegend";
            // lblDeleted
            this.lblDeleted.AutoSize = true;
            this.lblDeleted.HelpText = "";
            this.lblDeleted.Location = new System.Drawing.Point(190, 30);
            this.lblDeleted.Name = "lblDeleted";
            this.lblDeleted.Size = new System.Drawing.Size(44, 13);
            this.lblDeleted.TabIndex = 6;
            this.lblDeleted.Text = "Deleted";
            // lblDeletedColor
            this.lblDeletedColor.AutoSize = true;
            this.lblDeletedColor.BackColor = System.Drawing.Color.Red;
            this.lblDeletedColor.HelpText = "";
            this.lblDeletedColor.Location = new System.Drawing.Point(165, 30);
            this.lblDeletedColor.Name = "lblDeletedColor";
            this.lblDeletedColor.Size = new System.Drawing.Size(19, 13);
            this.lblDeletedColor.TabIndex = 5;
            this.lblDeletedColor.Text = "    ";
            // lblModified
            this.lblModified.AutoSize = true;
            this.lblModified.HelpText = "";
            this.lblModified.Location = new System.Drawing.Point(110, 30);
            this.lblModified.Name = "lblModified";
            this.lblModified.Size = new System.Drawing.Size(47, 13);
            this.lblModified.TabIndex = 4;
            this.lblModified.Text = "Modified";
            // lblModifiedColor
            this.lblModifiedColor.AutoSize = true;
            this.lblModifiedColor.BackColor = System.Drawing.Color.Gold;
            this.lblModifiedColor.HelpText = "";
            this.lblModifiedColor.Location = new System.Drawing.Point(85, 30);
            this.lblModifiedColor.Name = "lblModifiedColor";
            this.lblModifiedColor.Size = new System.Drawing.Size(19, 13);
            this.lblModifiedColor.TabIndex = 3;
            this.lblModifiedColor.Text = "    ";
            // lblAdded
            this.lblAdded.AutoSize = true;
            this.lblAdded.HelpText = "";
            this.lblAdded.Location = new System.Drawing.Point(35, 30);
            this.lblAdded.Name = "lblAdded";
            this.lblAdded.Size = new System.Drawing.Size(38, 13);
            this.lblAdded.TabIndex = 2;
            this.lblAdded.Text = "Added";
            // lblAddedColor
            this.lblAddedColor.AutoSize = true;
            this.lblAddedColor.BackColor = System.Drawing.Color.LawnGreen;
            this.lblAddedColor.HelpText = "";
            this.lblAddedColor.Location = new System.Drawing.Point(10, 30);
            this.lblAddedColor.Name = "lblAddedColor";
            this.lblAddedColor.Size = new System.Drawing.Size(19, 13);
            this.lblAddedColor.TabIndex = 1;
            this.lblAddedColor.Text = "    ";
            // lblLegend
            this.lblLegend.AutoSize = true;
            this.lblLegend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLegend.HelpText = "";
            this.lblLegend.Location = new System.Drawing.Point(10, 8);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(40, 13);
            this.lblLegend.TabIndex = 0;
            this.lblLegend.Text = "Legend";
            // btnEdit
            this.btnEdit.HelpText = "";
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(714, 36);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 28);
            this.btnEdit.TabIndex = 6;
            this.btnEdit.Text = "Edit";
            this.btnEdit.ToolTip = "Delete_frole";
            this.btnEdit.Click += new System.EventHandler(this.EditObject);
            // btnAdd
            this.btnAdd.HelpText = "";
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(608, 36);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 28);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
            this.btnAdd.ToolTip = "";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // btnView
            this.btnView.HelpText = "";
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(502, 36);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(100, 28);
            this.btnView.TabIndex = 4;
            this.btnView.Text = "View";
            this.btnView.ToolTip = "";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // txtDateEnd
            this.txtDateEnd.BackColor = System.Drawing.Color.Transparent;
            this.txtDateEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDateEnd.HelpText = "";
            this.txtDateEnd.IsChanged = false;
            this.txtDateEnd.LabelLength = 60;
            this.txtDateEnd.LabelText = "To date";
            this.txtDateEnd.Location = new System.Drawing.Point(250, 40);
            this.txtDateEnd.Name = "txtDateEnd";
            this.txtDateEnd.Size = new System.Drawing.Size(230, 21);
            this.txtDateEnd.TabIndex = 3;
            this.txtDateEnd.Text = "To date";
            // txtDateStart
            this.txtDateStart.BackColor = System.Drawing.Color.Transparent;
            this.txtDateStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDateStart.HelpText = "";
            this.txtDateStart.IsChanged = false;
            this.txtDateStart.LabelLength = 60;
            this.txtDateStart.LabelText = "From date";
            this.txtDateStart.Location = new System.Drawing.Point(10, 40);
            this.txtDateStart.Name = "txtDateStart";
            this.txtDateStart.Size = new System.Drawing.Size(230, 21);
            this.txtDateStart.TabIndex = 2;
            this.txtDateStart.Text = "From date";
            // cboPeriod
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = 60;
            this.cboPeriod.LabelText = "Period";
            this.cboPeriod.Location = new System.Drawing.Point(10, 10);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(470, 21);
            this.cboPeriod.TabIndex = 1;
            this.cboPeriod.Text = "Period";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // FrmHr_Employee_ViewInfo_Temp
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 561);
            this.Controls.Add(this.palFilter);
            this.Name = "FrmHr_Employee_ViewInfo_Temp";
            this.Text = "FrmHr_Employee_ViewInfo_Temp";
            this.Controls.SetChildIndex(this.toolbar, 3);
            this.Controls.SetChildIndex(this.palBottom, 2);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.palFilter, 1);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palFilter)).EndInit();
            this.palFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLegend)).EndInit();
            this.palLegend.ResumeLayout(false);
            this.palLegend.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

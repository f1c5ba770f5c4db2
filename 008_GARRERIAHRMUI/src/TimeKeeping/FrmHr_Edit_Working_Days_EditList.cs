/*
 * A DevExpress grid form for listing and editing working-day records for a date range. The user
 * picks the range from a period combo or two date editors and can add rows in bulk from a dialog.
 * The constructor builds the controls, seeds the dates and the period list, then calls LoadData,
 * which creates the business object that DataObject and _objBusiness both point to. After that,
 * Search writes the editor dates into that object, reloads it and rebinds the grid. RecalClick
 * asks the same object to recalculate, and Add_Click appends rows to its table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Gets grid, DataObject and GARRERIAMain from FrmDataEditList; the overrides below plug this
    /// form's columns, lookups and layout rules into that base.
    /// </summary>
    public class FrmHr_Edit_Working_Days_EditList : FrmDataEditList
    {
        #region Variable Declaration

        /// <summary>
        /// Used only when the business object is first built, as both its start and its end date.
        /// </summary>
        private DateTime _dtInit = DateTime.Today;
        /// <summary>
        /// These mirror the bounds of the selected period and are pushed into the date editors;
        /// Search reads the editors, not these fields.
        /// </summary>
        private DateTime _dtStart = DateTime.Today;
        private DateTime _dtEnd = DateTime.Today;
        private string _strCompanyID = string.Empty;
        private string _strWorkDayType = string.Empty;
        private string _viewStub = string.Empty;
        /// <summary>
        /// Null until the first LoadData; after that it is the same instance as DataObject, cast to
        /// its concrete type.
        /// </summary>
        private Hr_Edit_Working_Days _objBusiness;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnSearch;
        private GARRERIADateCom dtEnd;
        private GARRERIADateCom dtStart;
        private GARRERIASingleComboCom cmbPeriod;
        private GARRERIAButton btn_Recal;
        private GARRERIAButton btn_Add;
        #endregion

        #region Constructor

        /// <summary>
        /// This overload only builds the controls; LoadData is not called, so _objBusiness stays
        /// null until something calls it.
        /// </summary>
        public FrmHr_Edit_Working_Days_EditList()
            : base()
        {
            InitializeComponent();
        }

        public FrmHr_Edit_Working_Days_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            _dtInit = DateTime.Today;
            _dtStart = DateTime.Today;
            _dtEnd = DateTime.Today;
            _strCompanyID = string.Empty;
            _strWorkDayType = string.Empty;
            _viewStub = string.Empty;

            InitializeComponent();
            // The editors start at today; sCapNhatCbb then chooses a period, and if that selection
            // raises ComboChange, the handler replaces these dates with the period's bounds.
            dtStart.DateTime.EditValue = _dtStart;
            dtEnd.DateTime.EditValue = _dtEnd;
            sCapNhatCbb(_dtStart, _dtEnd);
            SetControls();
            // This creates DataObject before ConfigGrid and LoadLayout touch the grid.
            LoadData();

            ShowTextFooter = false;
            ConfigGrid();

            //Load layout
            LoadLayout();
        }

        #endregion

        #region Method

        /// <summary>
        /// The first call builds the business object for the single day _dtInit and stores it as
        /// DataObject. Later calls reload the existing object, so they use whatever Start_day and
        /// End_day Search last set.
        /// </summary>
        public override void LoadData()
        {
            if (_objBusiness == null)
            {
                DataObject = new Hr_Edit_Working_Days(GARRERIAMain, true, _dtInit, _dtInit);
                _objBusiness = (Hr_Edit_Working_Days)DataObject;
                _viewStub = _objBusiness.view_organization_id;
            }
            else
            {
                _objBusiness.LoadData();
                _viewStub = _objBusiness.view_organization_id;
            }
        }

        /// <summary>
        /// Sets up each column's editor before BindData. The workday type and result shift columns
        /// take their combo items from the same GetResultWordayType list.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Edit_Working_Days.FIELD_ORGANIZATIONID));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Edit_Working_Days.FIELD_ORGANIZATIONNAME), true, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Edit_Working_Days.FIELD_EMPLOYEEID));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Edit_Working_Days.FIELD_EMPLOYEESNAMES), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Edit_Working_Days.FIELD_START_DATE), "", ""); 
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Edit_Working_Days.FIELDWORKDAYTYPE), Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Edit_Working_Days.FIELD_COLRESULTSHIFT), Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Edit_Working_Days.FIELD_COMMENTS), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Edit_Working_Days.FIELD_DEPARTMENTID), true, false);
            grid.BindData();
        }

        /// <summary>
        /// Fills the period combo and first selects the index equal to the current month number,
        /// for example 3 in March. It then picks the first period whose DayStart and DayEnd both
        /// equal the given dates. If none matches, the month-based index stays. The constructor
        /// passes today for both dates, so only a one-day period on today can match.
        /// </summary>
        private void sCapNhatCbb(DateTime calDate_Start, DateTime calDate_End)
        {
            ArrayList arrList = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            cmbPeriod.Set(arrList);
            cmbPeriod.ComboBox.SelectedIndex = DateTime.Today.Month;

            for (int i = 0; i < cmbPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod item = (ReportPeriod)cmbPeriod.ComboBox.Properties.Items[i];
                // This is a plain DateTime equality, so the time parts must match as well as the
                // dates.
                if (item.DayStart == calDate_Start && item.DayEnd == calDate_End)
                {
                    cmbPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
        /// <summary>
        /// These flags are set after the base restores the layout, so they win over it:
        /// organization name stays editable, while result shift and employee names stay read-only.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns[Hr_Edit_Working_Days.FIELD_ORGANIZATIONNAME].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Hr_Edit_Working_Days.FIELD_COLRESULTSHIFT].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[Hr_Edit_Working_Days.FIELD_EMPLOYEESNAMES].OptionsColumn.AllowEdit = false;
        }

        #endregion

        #region Action
        public  override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            
        }
        /// <summary>
        /// Picks a lookup by the upper-cased field name. Choosing an employee clears the row's
        /// organization fields, and choosing an organization clears its employee fields, so a row
        /// refers to one or the other. This matches the rows AssignEvent builds.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, Int32 nrow, GridColumn ncol)
        {
            try
            {
                String columnfield = ncol.FieldName.ToUpper();
                if (columnfield == Hr_Edit_Working_Days.FIELD_EMPLOYEEID)
                {
                    bool lookup = ProcessLookupColumnTree(sendgrid, textbox, "LoadPr_OrganizationTextBoxLookup", "", nrow, ncol,
                        new String[] { Hr_Edit_Working_Days.FIELD_EMPLOYEESNAMES, "LookUpTextEdit" },
                        new String[] { Hr_Edit_Working_Days.FIELD_EMPLOYEESNAMES, "LookUpTextEdit" });

                    // The clearing runs whatever value the lookup returns.
                    grid.ViewGrid.SetRowCellValue(nrow, Hr_Edit_Working_Days.FIELD_ORGANIZATIONID, String.Empty);
                    grid.ViewGrid.SetRowCellValue(nrow, Hr_Edit_Working_Days.FIELD_ORGANIZATIONNAME, String.Empty);
                }
                else if (columnfield == Hr_Edit_Working_Days.FIELD_ORGANIZATIONID)
                {
                    bool lookup = ProcessLookupColumn(sendgrid, textbox, "LoadOrganizationCodeTextBoxLookup", "LoadOrganizationCodeLookup", nrow, ncol,
                        new String[] { Hr_Edit_Working_Days.FIELD_ORGANIZATIONNAME },
                        new String[] { Hr_Edit_Working_Days.FIELD_ORGANIZATIONNAME });

                    grid.ViewGrid.SetRowCellValue(nrow, Hr_Edit_Working_Days.FIELD_EMPLOYEEID, String.Empty);
                    grid.ViewGrid.SetRowCellValue(nrow, Hr_Edit_Working_Days.FIELD_EMPLOYEESNAMES, String.Empty);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override Type GetFrmDicList(String tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Only copies the chosen period's bounds into the fields and editors; the grid is not
        /// reloaded until Search runs.
        /// </summary>
        private void cmbPeriod_ComboChanged(Object sender, ComboChangedEventArgs e)
        {
            try
            {
                try
                {
                    // SelectedItem is cast straight to ReportPeriod; a null or other item throws,
                    // and the handlers here only catch GARRERIAException.
                    ReportPeriod rp = (ReportPeriod)cmbPeriod.ComboBox.SelectedItem;
                    _dtStart = rp.DayStart;
                    _dtEnd = rp.DayEnd;

                    dtStart.DateTime.EditValue = _dtStart;
                    dtEnd.DateTime.EditValue = _dtEnd;
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Takes the range from the editors, so dates typed by hand after picking a period win over
        /// it. The range is set on the business object, the data is reloaded and the grid is
        /// rebound.
        /// </summary>
        private void Search()
        {
            try
            {
                // Convert.ToDateTime turns a null EditValue into DateTime.MinValue rather than
                // throwing.
                _objBusiness.Start_day = Convert.ToDateTime(dtStart.DateTime.EditValue);
                _objBusiness.End_day = Convert.ToDateTime(dtEnd.DateTime.EditValue);
                _objBusiness.LoadData();
                grid.BindData();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void SearchClick(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// A wait dialog stays up during ReCalc. A true result hides it and shows a success
        /// message, a false result only hides it, and an exception hides it and shows the full
        /// exception text.
        /// </summary>
        private void RecalClick(Object sender, EventArgs e)
        {
            WaitDialogForm waitDlg = null;
            try
            {
                waitDlg = new WaitDialogForm("Đang tính...", GARRERIAMain.ResourceManager.GetLocalizedText("UI", "Thongbao"), new Size(310, 31));

                if (_objBusiness.ReCalc())
                {
                    if (waitDlg != null)
                    {
                        waitDlg.Hide();
                    }
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Thành công"));
                }
                if (waitDlg != null)
                {
                    waitDlg.Hide();
                }
            }
            catch (Exception ex)
            {
                if (waitDlg != null)
                {
                    waitDlg.Hide();
                }
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the detail dialog modally. On OK, each ID in list_check adds a row with that
        /// organization and an empty employee. Each ID in list_Pr_Organization adds a row with that
        /// employee and an empty organization. Every row shares the dialog's workday type, comments
        /// and start date. For example, "A\nB\n" and "E1" give three new rows. The rows only go
        /// into DataObject's table here.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            try
            {
                FrmAdd_List_Edit_Working_Days_EditDetail frmDetail = new FrmAdd_List_Edit_Working_Days_EditDetail(GARRERIAMain);

                DialogResult w_DialogResult = frmDetail.ShowDialog();
                if (frmDetail.DialogResult == DialogResult.OK)
                {
                    List<string> lstOrgan_ID = GetDataInLine(frmDetail.list_check);
                    List<string> lstEmp_ID = GetDataInLine(frmDetail.list_Pr_Organization);
                    foreach (string orgID in lstOrgan_ID)
                    {
                        DataRow dr = DataObject.AddNew();
                        AssignEvent(dr, orgID, null, frmDetail);
                    }
                    foreach (string empID in lstEmp_ID)
                    {
                        DataRow dr = DataObject.AddNew();
                        AssignEvent(dr, null, empID, frmDetail);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Splits on '\n' and drops empty pieces, so "A\n\nB\n" gives A and B. A '\r' is not
        /// removed, so "A\r\nB" gives "A\r" and B. A null input throws, and Add_Click reports that
        /// as an error message.
        /// </summary>
        private List<string> GetDataInLine(string p_joinedLine)
        {           
            string joinedLine = p_joinedLine;
            string[] lstOrg_split = joinedLine.Split(new char[] { '\n' });    
            return lstOrg_split.Where(a => !string.IsNullOrEmpty(a)).ToList();
        }

        /// <summary>
        /// A null or empty ID is stored as an empty string, never as DBNull.
        /// </summary>
        private void AssignEvent(DataRow dr, string p_orgiD, string p_empID, FrmAdd_List_Edit_Working_Days_EditDetail frm )
        {
                dr[Hr_Edit_Working_Days.FIELDWORKDAYTYPE] = frm.workday_type;
                dr[Hr_Edit_Working_Days.FIELD_ORGANIZATIONID] = !String.IsNullOrEmpty(p_orgiD) ? p_orgiD : String.Empty;
                dr[Hr_Edit_Working_Days.FIELD_EMPLOYEEID] = String.IsNullOrEmpty(p_empID) ? String.Empty : p_empID;
                dr[Hr_Edit_Working_Days.FIELD_COMMENTS] = frm.comments;
                dr[Hr_Edit_Working_Days.FIELD_START_DATE] = frm.start_date;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer container before handing off to the base form.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Places the filter controls and buttons inside the bottom-docked groupBox and wires
        /// Search, period change, recalculate and add to their handlers. It must run before any
        /// code reads these controls.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Edit_Working_Days_EditList));
            this.btnSearch = new GARRERIAButton();
            this.dtEnd = new GARRERIADateCom();
            this.dtStart = new GARRERIADateCom();
            this.cmbPeriod = new GARRERIASingleComboCom();
            this.btn_Recal = new GARRERIAButton();
            this.btn_Add = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1032, 506);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.btn_Add);
            this.groupBox.Controls.Add(this.btn_Recal);
            this.groupBox.Controls.Add(this.btnSearch);
            this.groupBox.Controls.Add(this.dtEnd);
            this.groupBox.Controls.Add(this.dtStart);
            this.groupBox.Controls.Add(this.cmbPeriod);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox.Location = new System.Drawing.Point(0, 506);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1032, 42);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1032, 4);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1032, 3);
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.ImageOptions.Image")));
            this.btnSearch.Location = new System.Drawing.Point(854, 5);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 30);
            this.btnSearch.TabIndex = 30;
            this.btnSearch.Text = "Tìm kiếm";
            this.btnSearch.Click += new System.EventHandler(SearchClick);
            // 
            // dtEnd
            // 
            this.dtEnd.BackColor = System.Drawing.Color.Transparent;
            this.dtEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtEnd.HelpText = "";
            this.dtEnd.IsChanged = true;
            this.dtEnd.LabelText = "Đến ngày";
            this.dtEnd.Location = new System.Drawing.Point(311, 7);
            this.dtEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(254, 26);
            this.dtEnd.TabIndex = 29;
            this.dtEnd.Text = "Đến ngày";
            // 
            // dtStart
            // 
            this.dtStart.BackColor = System.Drawing.Color.Transparent;
            this.dtStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtStart.HelpText = "";
            this.dtStart.IsChanged = true;
            this.dtStart.LabelText = "Từ ngày";
            this.dtStart.Location = new System.Drawing.Point(36, 7);
            this.dtStart.Margin = new System.Windows.Forms.Padding(4);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(254, 26);
            this.dtStart.TabIndex = 28;
            this.dtStart.Text = "Từ ngày";
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cmbPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriod.HelpText = "";
            this.cmbPeriod.LabelLength = 50;
            this.cmbPeriod.LabelText = "Kỳ";
            this.cmbPeriod.Location = new System.Drawing.Point(576, 7);
            this.cmbPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(270, 26);
            this.cmbPeriod.TabIndex = 20;
            this.cmbPeriod.Text = "Kỳ";
            this.cmbPeriod.ComboChange += new ComboChangedEventHandler(cmbPeriod_ComboChanged);
            // 
            // btn_Recal
            // 
            this.btn_Recal.HelpText = "";
            this.btn_Recal.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_Recal.ImageOptions.Image")));
            this.btn_Recal.Location = new System.Drawing.Point(961, 2);
            this.btn_Recal.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Recal.Name = "btn_Recal";
            this.btn_Recal.Size = new System.Drawing.Size(27, 36);
            this.btn_Recal.TabIndex = 31;
            this.btn_Recal.Text = "Undo";
            this.btn_Recal.ToolTip = "Tính toán lại";
            this.btn_Recal.Click += new EventHandler(RecalClick);
            // 
            // btn_Add
            // 
            this.btn_Add.Appearance.Options.UseTextOptions = true;
            this.btn_Add.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Add.HelpText = "";
            this.btn_Add.Location = new System.Drawing.Point(962, 7);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(25, 27);
            this.btn_Add.TabIndex = 32;
            this.btn_Add.Text = "Thêm";
            this.btn_Add.Click += new EventHandler(Add_Click);
            // 
            // FrmHr_Edit_Working_Days_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 568);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmHr_Edit_Working_Days_EditList";
            this.Text = "FrmHr_Edit_Working_Days_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

/*
 * Shows a dialog where the user picks a report period and, optionally, a type from a second combo.
 * It hands both back through public properties once the dialog closes with OK. Each constructor
 * fills the period combo from a different ReportPeriod loader or a supplied list, then selects an
 * entry. Some constructors also fill and reveal the type combo, which LoadLayout hides by default.
 * The combo-change handler keeps the two date editors in step with the chosen period, and
 * btnOK_Click reads only the controls that are visible at that moment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using GARRERIA.Base.Controls;

using DevExpress.Utils;
using System.Data.Common;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmSelectPeriodWithCombobox : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Result read by the caller after OK; it stays null when the period controls are hidden.
        /// </summary>
        private ReportPeriod _Period;

        /// <summary>
        /// Set by btnOK_Click to the trimmed value of the type combo, or left empty when that combo
        /// is hidden or blank.
        /// </summary>
        private string m_Condittion = string.Empty;

        /// <summary>
        /// Reset to empty on every OK; nothing else shown here assigns it, so it only changes
        /// through the public setter.
        /// </summary>
        private string m_TypeData_Base = string.Empty;

        /// <summary>
        /// Reset to empty on every OK, like m_TypeData_Base.
        /// </summary>
        private string m_Time_TMP = string.Empty;

        /// <summary>
        /// Rows that back the type combo, loaded by the string overloads of
        /// Set_m_table_type_libs_po_history_ex; it stays null when a list of ItemCombobox is passed
        /// instead.
        /// </summary>
        private DataTable m_table_type_libs_po_history_ex;
        private GARRERIAButton btnOK;
        private GARRERIAButton btnCancel;
        private GARRERIASingleComboCom cboDate;
        public GARRERIADateCom txtDay_End;
        public GARRERIADateCom txtDay_Start;
        private GARRERIAComboCom ccbType_Table;
        private GARRERIAButton btnSearch;
        private System.ComponentModel.IContainer components;

        public FrmSelectPeriodWithCombobox()
        {
            InitializeComponent();
        }

        public FrmSelectPeriodWithCombobox(GARRERIAMain ftsmain)
            : base(ftsmain, false)
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because the override hides ccbType_Table, which must
            // already exist.
            this.LoadLayout(GARRERIAMain);
            ArrayList ar;

            ar = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);

            this.cboDate.Set(ar);
            this.cboDate.ComboBox.SelectedIndex = 0;


            // Copies the first period's dates into the editors here rather than relying on the
            // combo-change handler.
            ReportPeriod item = (ReportPeriod)cboDate.ComboBox.SelectedItem;
            txtDay_Start.DateTime.EditValue = item.DayStart;
            txtDay_End.DateTime.EditValue = item.DayEnd;
        }
        /// <summary>
        /// Ngữ pháp
        /// </summary>
        /// <param name="bymonth"> True : tìm theo tháng lấy 12 tháng</param>

        public FrmSelectPeriodWithCombobox(GARRERIAMain ftsmain, bool bymonth)
            : base(ftsmain, false)
        {
            this.InitializeComponent();
            this.LoadLayout(GARRERIAMain);
            ArrayList ar;
            // Only the period source differs between the branches; index 0 is selected either way.
            if (bymonth)
            {
                ar = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
                this.cboDate.Set(ar);
                this.cboDate.ComboBox.SelectedIndex = 0;
            }
            else
            {
                ar = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
                this.cboDate.Set(ar);
                this.cboDate.ComboBox.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Ngữ pháp
        /// </summary>
        /// <param name="bymonth"> True : tìm theo tháng lấy 12 tháng</param>
        /// <param name="month_value"> chọn tháng bằng 100 nếu chọn tất cả</param>
        public FrmSelectPeriodWithCombobox(GARRERIAMain ftsmain, bool bymonth, int month_value)
            : base(ftsmain, false)
        {
            this.InitializeComponent();
            this.LoadLayout(GARRERIAMain);
            ArrayList ar;
            if (bymonth)
            {
                ar = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
                this.cboDate.Set(ar);
                this.cboDate.ComboBox.SelectedIndex = 0;
            }
            else
            {
                ar = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
                this.cboDate.Set(ar);
                this.cboDate.ComboBox.SelectedIndex = 0;
            }

            // Selects the first period whose start month equals month_value; if none matches,
            // index 0 stays selected, so a value like 100 leaves the first entry chosen.
            for (int index = 0; index < cboDate.ComboBox.Properties.Items.Count; index++)
            {
                if ((cboDate.ComboBox.Properties.Items[index] as ReportPeriod).DayStart.Month == month_value)
                {
                    cboDate.ComboBox.SelectedIndex = index;
                    return;
                }
            }
        }

        /// <summary>
        /// Uses the caller's list as is, so it must hold at least one item for index 0 to exist.
        /// </summary>
        public FrmSelectPeriodWithCombobox(GARRERIAMain ftsmain, ArrayList ar)
            : base(ftsmain, false)
        {
            this.InitializeComponent();
            this.LoadLayout(GARRERIAMain);

            this.cboDate.Set(ar);
            this.cboDate.ComboBox.SelectedIndex = 0;

        }
        /// <summary>
        /// Chọn tháng và cho chọn thêm loại bảng lương
        /// </summary>
        public FrmSelectPeriodWithCombobox(GARRERIAMain ftsmain, bool bymonth, int month_value, bool show_cb_type_sa, string nameTableSA = "")
            : base(ftsmain, false)
        {
            this.InitializeComponent();
            this.LoadLayout(GARRERIAMain);
            ArrayList ar;
            // month_value is passed to the year loader and is also used in the month-matching loop
            // below.
            if (bymonth)
            {
                ar = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
                this.cboDate.Set(ar);
                this.cboDate.ComboBox.SelectedIndex = 0;
            }
            else
            {
                ar = ReportPeriod.LoadReportPeriodByYear_PR(GARRERIAMain, month_value);
                this.cboDate.Set(ar);
                this.cboDate.ComboBox.SelectedIndex = 0;
            }

            // Same selection rule as above: first matching start month wins, otherwise index 0
            // remains.
            for (int index = 0; index < cboDate.ComboBox.Properties.Items.Count; index++)
            {
                if ((cboDate.ComboBox.Properties.Items[index] as ReportPeriod).DayStart.Month == month_value)
                {
                    cboDate.ComboBox.SelectedIndex = index;
                    break;
                }
            }

            // Loads the type combo from the database; an empty result throws out of this
            // constructor.
            if (show_cb_type_sa)
                this.Set_m_table_type_libs_po_history_ex(nameTableSA);
        }
        public FrmSelectPeriodWithCombobox(GARRERIAMain ftsmain, bool bymonth, int month_value, bool show_cb_type_sa, List<ItemCombobox> ar)
            : base(ftsmain, false)
        {
            this.InitializeComponent();
            this.LoadLayout(GARRERIAMain);
            ArrayList ars;
            // This overload uses the non-_PR month loader, unlike the previous one.
            if (bymonth)
            {
                ars = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
                this.cboDate.Set(ars);
                this.cboDate.ComboBox.SelectedIndex = 0;
            }
            else
            {
                ars = ReportPeriod.LoadReportPeriodByYear_PR(GARRERIAMain, month_value);
                this.cboDate.Set(ars);
                this.cboDate.ComboBox.SelectedIndex = 0;
            }

            for (int index = 0; index < cboDate.ComboBox.Properties.Items.Count; index++)
            {
                if ((cboDate.ComboBox.Properties.Items[index] as ReportPeriod).DayStart.Month == month_value)
                {
                    cboDate.ComboBox.SelectedIndex = index;
                    break;
                }
            }

            // Fills the type combo from the caller's items instead of a query.
            if (show_cb_type_sa)
                this.Set_m_table_type_libs_po_history_ex(ar);
        }

        /// <summary>
        /// Chọn khoảng thời gian theo ggiowf on tasks
        /// </summary>
        public FrmSelectPeriodWithCombobox(GARRERIAMain ftsmain, bool show_period, bool show_cb_type_sa, string nameTableSA = "")
            : base(ftsmain, false)
        {
            this.InitializeComponent();
            this.LoadLayout(GARRERIAMain);
            if (!show_period)
            {
                this.cboDate.Visible = false;
                this.txtDay_Start.Visible = false;
                this.txtDay_End.Visible = false;
            }

            if (show_cb_type_sa)
                this.Set_m_table_type_libs_po_history_ex(nameTableSA);
        }

        /// <summary>
        /// Always loads the standard periods and fills the date editors, then hides them when
        /// show_period is false.
        /// </summary>
        public FrmSelectPeriodWithCombobox(GARRERIAMain ftsmain, bool show_period, bool show_cb_type_sa, string nameTableSA = "", string id_name = "", string displayname = "", string conditions = "")
            : base(ftsmain, false)
        {
            this.InitializeComponent();
            this.LoadLayout(GARRERIAMain);
            ArrayList ar;

            ar = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);

            this.cboDate.Set(ar);
            this.cboDate.ComboBox.SelectedIndex = 0;

            ReportPeriod item = (ReportPeriod)cboDate.ComboBox.SelectedItem;
            txtDay_Start.DateTime.EditValue = item.DayStart;
            txtDay_End.DateTime.EditValue = item.DayEnd;


            if (!show_period)
            {
                this.cboDate.Visible = false;
                this.txtDay_Start.Visible = false;
                this.txtDay_End.Visible = false;
            }

            // Passes the caller's column names and extra SQL text on to the query-building
            // overload.
            if (show_cb_type_sa)
                this.Set_m_table_type_libs_po_history_ex(nameTableSA, displayname, id_name, conditions);
        }

        public ReportPeriod Period
        {
            get { return _Period; }
            set { _Period = value; }
        }

        public string Condittion
        {
            get { return m_Condittion; }
            set { m_Condittion = value; }
        }

        public string TypeData_Base
        {
            get { return m_TypeData_Base; }
            set { m_TypeData_Base = value; }
        }

        public string Time_TMP
        {
            get { return m_Time_TMP; }
            set { m_Time_TMP = value; }
        }

        /// <summary>
        /// Hides the type combo for every constructor; only the Set_m_table_type_libs_po_history_ex
        /// overloads make it visible again.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.ccbType_Table.Visible = false;
        }

        #region Event
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Confirms the dialog: stores the chosen period and type condition, then closes with OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.cboDate.Visible)
            {
                this._Period = (ReportPeriod)cboDate.ComboBox.SelectedItem;
                // A period whose start equals its end stands for a custom range. It is replaced by
                // a new one built from the editors, so a user who types 1 March to 31 March gets
                // exactly that range back.
                if (_Period.DayStart == _Period.DayEnd)
                {
                    _Period = new ReportPeriod(string.Empty,
                                        GARRERIAMain.DayStartOfFirstYear,
                                        Convert.ToDateTime(txtDay_Start.DateTime.EditValue),
                                        Convert.ToDateTime(txtDay_End.DateTime.EditValue),
                                        GARRERIAMain.DayStartOfCurrentYear);
                }
            }
            // Clears all three strings first so that values from an earlier OK cannot leak into
            // this result.
            m_Condittion = string.Empty;
            m_TypeData_Base = string.Empty;
            m_Time_TMP = string.Empty;
            if (this.ccbType_Table.Visible)
            {
                if (ccbType_Table.ComboBox.EditValue.ToString().Length > 0)
                {
                    // condition of query list
                    m_Condittion = ccbType_Table.ComboBox.EditValue.ToString().Trim();
                }
            }


            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Copies the selected period's dates into the editors. They are editable only for the
        /// custom-range entry, where start equals end, which matches the check in btnOK_Click.
        /// </summary>
        private void cboDate_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (cboDate != null)
                {
                    if (cboDate.ComboBox.SelectedIndex >= 0)
                    {
                        ReportPeriod dateSelect = (ReportPeriod)cboDate.ComboBox.SelectedItem;
                        this.txtDay_Start.DateTime.EditValue = dateSelect.DayStart;
                        this.txtDay_End.DateTime.EditValue = dateSelect.DayEnd;

                        if (dateSelect.DayStart == dateSelect.DayEnd)
                        {
                            this.txtDay_Start.Enabled = true;
                            this.txtDay_End.Enabled = true;
                        }
                        else
                        {
                            this.txtDay_Start.Enabled = false;
                            this.txtDay_End.Enabled = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are passed to the application's exception manager instead of reaching the
                // caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnHelp_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Hands base.FormCustomization a fixed point together with the main object.
        /// </summary>
        private void FrmSelectPeriodWithCombobox_Load(object sender, EventArgs e)
        {
            base.FormCustomization(new Point(340, 150), this.GARRERIAMain);
        }
        #endregion

        /// <summary>
        /// Fills the type combo with rows from a table. Value column is Condition and display
        /// column is Title.
        /// </summary>
        private void Set_m_table_type_libs_po_history_ex(string nameTableSA)
        {
            try
            {
                // With a table name given, it keeps only active rows whose id is among the current
                // employee's permission codes, passing EmployeeId as a parameter. Otherwise it
                // loads every active row of dbo.TypeSalary.
                if (nameTableSA != string.Empty)
                {
                    string sqlLoadTypeSalary = "SELECT * FROM " + nameTableSA + " z where  z.Inactive=0 AND id in (select PermissionCodeId from PermissionCodes where EmployeeID =" + this.GARRERIAMain.DbMain.BuildParameterName("EmployeeId");
                    sqlLoadTypeSalary = sqlLoadTypeSalary + ") ";
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlLoadTypeSalary);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "EmployeeId", DbType.Int32, GARRERIAMain.UserInfo.EmployeeId);
                    m_table_type_libs_po_history_ex = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "TypeTable");
                }
                else
                {
                    m_table_type_libs_po_history_ex = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM dbo.TypeSalary z where z.Inactive=0"), "TypeTable");
                }
                // No rows ends the load with the localized no-data message, which the catch logs
                // and rethrows to the constructor.
                if (m_table_type_libs_po_history_ex == null || m_table_type_libs_po_history_ex.Rows.Count == 0)
                    throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_NoData", "Không có dữ liệu"));

                this.ccbType_Table.Set(GARRERIAMain, m_table_type_libs_po_history_ex, "Condition", "Title", ComboComType.NameOnly, true);
                // Preselects the first row so the combo is never blank when OK is pressed.
                this.ccbType_Table.ComboBox.EditValue = m_table_type_libs_po_history_ex.Rows[0]["Condition"].ToString();
                this.ccbType_Table.Visible = true;
                // Keys the table on Condition; per DataTable rules, duplicate Condition values
                // make this assignment throw after the combo is already shown.
                m_table_type_libs_po_history_ex.PrimaryKey = new DataColumn[] { m_table_type_libs_po_history_ex.Columns["Condition"] };
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("FrmSelectPeriodWithCombobox", ex);
                throw ex;
            }
        }


        /// <summary>
        /// Builds the query from caller-supplied names: displayname becomes Title and id_name
        /// becomes Condition, read from dbo.&lt;nameTableSA&gt; where Inactive is 0.
        /// </summary>
        private void Set_m_table_type_libs_po_history_ex(string nameTableSA, string displayname, string id_name, string conditions = "")
        {
            try
            {
                if (nameTableSA != string.Empty)
                {
                    string[] array = new string[7];
                    array[0] = "SELECT ";
                    array[1] = displayname;
                    array[2] = " AS Title, ";
                    array[3] = id_name;
                    array[4] = " AS Condition FROM dbo.";
                    array[5] = nameTableSA;
                    array[6] = " z where z.Inactive=0 ";

                    string sqlLoadTypeSalary = string.Concat(array);
                    // conditions is appended after a space, so it must continue the WHERE clause.
                    // For example, "AND x=1" yields "... z where z.Inactive=0  AND x=1".
                    if (!string.IsNullOrEmpty(conditions))
                        sqlLoadTypeSalary = sqlLoadTypeSalary + " " + conditions;
                    DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlLoadTypeSalary);

                    m_table_type_libs_po_history_ex = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "TypeTable");
                }
                else
                {
                    m_table_type_libs_po_history_ex = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM dbo.TypeSalary z where z.Inactive=0"), "TypeTable");
                }
                if (m_table_type_libs_po_history_ex == null || m_table_type_libs_po_history_ex.Rows.Count == 0)
                    throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("Msg_NoData", "Không có dữ liệu"));

                // Binds and preselects using the id_name column, then keys the table on that same
                // column.
                this.ccbType_Table.Set(GARRERIAMain, m_table_type_libs_po_history_ex, id_name, displayname, ComboComType.NameOnly, true);
                this.ccbType_Table.ComboBox.EditValue = m_table_type_libs_po_history_ex.Rows[0][id_name].ToString();
                this.ccbType_Table.Visible = true;
                m_table_type_libs_po_history_ex.PrimaryKey = new DataColumn[] { m_table_type_libs_po_history_ex.Columns[id_name] };
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("FrmSelectPeriodWithCombobox", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Binds the given items, selects the first and shows the combo; nothing is kept in
        /// m_table_type_libs_po_history_ex.
        /// </summary>
        private void Set_m_table_type_libs_po_history_ex(List<ItemCombobox> ar)
        {
            try
            {
                this.ccbType_Table.Set(ar);
                this.ccbType_Table.ComboBox.ItemIndex = 0;
                this.ccbType_Table.Visible = true;
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("FrmSelectPeriodWithCombobox", ex);
                throw ex;
            }
        }
        /// <summary>
        /// Releases designer components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the period combo, the two date editors, the type combo and three buttons inside
        /// groupBox, and attaches the event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectPeriodWithCombobox));
            this.btnOK = new GARRERIAButton();
            this.btnCancel = new GARRERIAButton();
            this.cboDate = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ccbType_Table = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.BlankWidth = 2;
            this.groupBox.Controls.Add(this.btnSearch);
            this.groupBox.Controls.Add(this.ccbType_Table);
            this.groupBox.Controls.Add(this.cboDate);
            this.groupBox.Controls.Add(this.txtDay_Start);
            this.groupBox.Controls.Add(this.txtDay_End);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.btnOK);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Metropolis Dark";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(500, 120);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Location = new System.Drawing.Point(403, 83);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&Đồng ý";
            this.btnOK.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(316, 83);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Bỏ qua";
            this.btnCancel.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cboDate
            // 
            this.cboDate.HelpText = "";
            this.cboDate.LabelText = "Kỳ báo cáo";
            this.cboDate.Location = new System.Drawing.Point(11, 9);
            this.cboDate.Name = "cboDate";
            this.cboDate.Size = new System.Drawing.Size(478, 33);
            this.cboDate.TabIndex = 0;
            this.cboDate.Text = "Kỳ báo cáo";
            this.cboDate.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDate_ComboChange);
            this.cboDate.Paint += new System.Windows.Forms.PaintEventHandler(this.btnHelp_Paint);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelText = "Ngày bắt đầu";
            this.txtDay_Start.Location = new System.Drawing.Point(11, 46);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(161, 33);
            this.txtDay_Start.TabIndex = 1;
            this.txtDay_Start.Text = "Ngày bắt đầu";
            // 
            // txtDay_End
            // 
            this.txtDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelText = "Ngày kết thúc";
            this.txtDay_End.Location = new System.Drawing.Point(176, 46);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(147, 33);
            this.txtDay_End.TabIndex = 2;
            this.txtDay_End.Text = "Ngày kết thúc";
            // 
            // ccbType_Table
            // 
            this.ccbType_Table.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ccbType_Table.HelpText = "";
            this.ccbType_Table.IsChanged = false;
            this.ccbType_Table.LabelText = "Loại bảng lương";
            this.ccbType_Table.Location = new System.Drawing.Point(11, 83);
            this.ccbType_Table.Name = "ccbType_Table";
            this.ccbType_Table.Size = new System.Drawing.Size(367, 33);
            this.ccbType_Table.TabIndex = 8;
            this.ccbType_Table.Text = "Loại bảng lương";
            // 
            // btnFilter
            // 
            this.btnSearch.Appearance.Options.UseTextOptions = true;
            this.btnSearch.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnSearch.Location = new System.Drawing.Point(329, 45);
            this.btnSearch.Name = "btnFilter";
            this.btnSearch.Size = new System.Drawing.Size(154, 33);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "&Lọc lại loại bảng lương";
            this.btnSearch.ToolTip = "Lọc lại loại bảng lương";
            this.btnSearch.Click += new System.EventHandler(this.FrmSelectPeriodWithCombobox_Load);
            // 
            // FrmSelectPeriodWithCombobox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 120);
            this.ControlBox = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSelectPeriodWithCombobox";
            this.Text = "Lựa chọn kỳ báo cáo";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

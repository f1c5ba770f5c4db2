/*
 * Runs a modal payroll period dialog. The second constructor fills the duration combo with monthly
 * or yearly report periods, preselects one, and can load formula layouts into a second combo.
 * Choosing a duration copies its start and end dates into the two date editors, which stay
 * editable only when those dates are equal. OK stores the chosen period and the chosen layout's
 * id, TypeData_Base and SortTime in public properties, then closes with DialogResult.OK, so
 * callers read them after the dialog returns.
 */
namespace GARRERIA.HRMUI.PR
{
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Builds on FrmBaseForm, whose GARRERIAMain, groupBox and FormCustomization this form uses.
    /// </summary>
    public class FrmPeriodSa_Acc : GARRERIA.Base.Forms.FrmBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbo_SalaryFormula;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboDuration;
        public GARRERIA.Base.Controls.GARRERIADateCom txtDay_Start;
        public GARRERIA.Base.Controls.GARRERIADateCom txtDay_End;
        private GARRERIA.Base.Controls.GARRERIAButton btn_Customize;
        /// <summary>
        /// Only the first constructor assigns this field; the rest of the form reads
        /// base.GARRERIAMain.
        /// </summary>
        private GARRERIAMain garreriaMain;
        public int CurrentYear;
        /// <summary>
        /// Layout rows keyed by LayoutId once LoadFormulaLayouts runs, so btnOk_Click can find the
        /// chosen row; stays null when layouts are not loaded.
        /// </summary>
        private DataTable layoutTable;
        private string condittion;
        private ReportPeriod period;
        private string typeDataBase;
        private string timeTmp;

        /// <summary>
        /// Localizes the title, layout label and button texts by control name, and loads no periods
        /// or layouts.
        /// </summary>
        public FrmPeriodSa_Acc(GARRERIAMain ftsmain) : base(ftsmain, false)
        {
            this.garreriaMain = ftsmain;
            this.InitializeComponent();
            this.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.Name, "Title");
            this.cbo_SalaryFormula.LabelText = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.cbo_SalaryFormula.Name, "LabelText");
            this.btnOk.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.btnOk.Name, "btnOk");
            this.btnCancel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(this.btnCancel.Name, "btnCancel");
            this.InitForm();
        }

        /// <summary>
        /// Loads the periods, sets a default selection, then moves the selection to the first
        /// period starting in month_value. For example, with bymonth true and month_value 5, index
        /// 2 is selected first and then replaced by the first item whose DayStart.Month is 5.
        /// </summary>
        public FrmPeriodSa_Acc(GARRERIAMain ftsmain, bool bymonth, int month_value, bool show_cb_type_sa, string nameTableSA) : base(ftsmain, true)
        {
            ArrayList periods;
            this.InitializeComponent();
            this.LoadLayout(base.GARRERIAMain);
            if (bymonth)
            {
                periods = ReportPeriod.LoadReportPeriodByMonth_PR(base.GARRERIAMain, true);
                this.cboDuration.Set(periods);
                // Default that stays selected only if the scan below finds no period starting in
                // month_value.
                this.cboDuration.ComboBox.SelectedIndex = 2;
            }
            else
            {
                periods = ReportPeriod.LoadReportPeriodByYear_PR(base.GARRERIAMain, month_value);
                this.cboDuration.Set(periods);
                this.cboDuration.ComboBox.SelectedIndex = 0;
            }
            // Stops at the first match, so earlier items win when several periods start in the
            // same month.
            for (int i = 0; i < this.cboDuration.ComboBox.Properties.Items.Count; i++)
            {
                if (((ReportPeriod) this.cboDuration.ComboBox.Properties.Items[i]).DayStart.Month == month_value)
                {
                    this.cboDuration.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            // Without this call layoutTable stays null and btnOk_Click skips the layout lookup.
            if (show_cb_type_sa)
            {
                this.LoadFormulaLayouts(nameTableSA);
            }
        }

        /// <summary>
        /// With a table name, reads that table's rows for the current user's EmployeeId; with an
        /// empty name, reads tblRptFormulaCustomization rows where IsNotDelete = 1. Both queries
        /// sort by SortTypeData, then LayoutId, descending, so the first row becomes the default.
        /// Any failure, including an empty result, is logged and rethrown to the constructor's
        /// caller.
        /// </summary>
        private void LoadFormulaLayouts(string nameTableSA)
        {
            try
            {
                if (nameTableSA != string.Empty)
                {
                    // The table name is formatted into the SQL text, while the employee id is
                    // passed as a parameter named through BuildParameterName.
                    string layoutSql = string.Format("SELECT * FROM {0} WHERE {1} = {2}", nameTableSA, "EmployeeID", base.GARRERIAMain.DbMain.BuildParameterName("EmployeeID"));
                    layoutSql = string.Concat(layoutSql, " ORDER BY SortTypeData DESC, LayoutId DESC");
                    DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(layoutSql);
                    base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "EmployeeID", DbType.String, base.GARRERIAMain.UserInfo.EmployeeId);
                    this.layoutTable = base.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, "Layout");
                }
                else
                {
                    this.layoutTable = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM tblRptFormulaCustomization WHERE (IsNotDelete = 1) ORDER BY SortTypeData DESC, LayoutId DESC"), "Layout");
                }
                // An empty result raises the localized not-found error instead of leaving an empty
                // combo.
                if ((this.layoutTable == null) || (this.layoutTable.Rows.Count == 0))
                {
                    throw new Exception(base.GARRERIAMain.ResourceManager.GetLocalizedText("EF40508", "EXCEPT_NOT_FOUND_DATA"));
                }
                this.cbo_SalaryFormula.Set(base.GARRERIAMain, this.layoutTable, "LayoutId", "DisplayName", ComboComType.NameOnly, true);
                // Selects the first row, the one with the highest SortTypeData.
                this.cbo_SalaryFormula.ComboBox.EditValue = this.layoutTable.Rows[0]["LayoutId"].ToString();
                this.cbo_SalaryFormula.Visible = true;
                // The key makes Rows.Find in btnOk_Click work on LayoutId; duplicate LayoutId
                // values would make this assignment throw.
                this.layoutTable.PrimaryKey = new DataColumn[] { this.layoutTable.Columns["LayoutId"] };
            }
            catch (Exception exception)
            {
                // Logs under the customization query text, then passes the error on.
                ExceptionManager.SaveLogError("SELECT * FROM tblRptFormulaCustomization WHERE (IsNotDelete = 1) ORDER BY SortTypeData DESC, LayoutId DESC", exception);
                throw exception;
            }
        }

        private void btn_Customize_Click(object sender, EventArgs e)
        {
            // Opens the base form's customization at the fixed point (300, 420).
            base.FormCustomization(new Point(300, 420), base.GARRERIAMain);
        }

        /// <summary>
        /// Creates and places the controls on the base groupBox and wires the click and
        /// combo-change handlers; btnCancel is also the form's CancelButton, so Esc cancels.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmPeriodSa_Acc));
            this.cbo_SalaryFormula = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboDuration = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btn_Customize = new GARRERIA.Base.Controls.GARRERIAButton();
            ISupportInitialize initialize = this.groupBox;
            initialize.BeginInit();
            this.groupBox.SuspendLayout();
            base.SuspendLayout();

            // groupBox
            this.groupBox.Controls.Add(this.btn_Customize);
            this.groupBox.Controls.Add(this.cboDuration);
            this.groupBox.Controls.Add(this.txtDay_Start);
            this.groupBox.Controls.Add(this.txtDay_End);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.cbo_SalaryFormula);
            this.groupBox.Dock = DockStyle.Top;
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Office 2010 Black";
            this.groupBox.Size = new Size(0x160, 190);

            // cbo_SalaryFormula
            this.cbo_SalaryFormula.DisableBackColor = Color.WhiteSmoke;
            this.cbo_SalaryFormula.HelpText = "";
            this.cbo_SalaryFormula.IsChanged = false;
            this.cbo_SalaryFormula.LabelLength = 120;
            this.cbo_SalaryFormula.LabelText = "~Layout name:";
            this.cbo_SalaryFormula.Location = new Point(12, 0x8c);
            this.cbo_SalaryFormula.Margin = new Padding(7);
            this.cbo_SalaryFormula.Name = "cbo_SalaryFormula";
            this.cbo_SalaryFormula.Size = new Size(320, 0x20);
            this.cbo_SalaryFormula.TabIndex = 8;
            this.cbo_SalaryFormula.Text = "~Layout name:";
            this.cbo_SalaryFormula.ComboChange += new EventHandler(this.cbo_SalaryFormula_ComboChange);

            // btnOk
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.HelpText = "";
            this.btnOk.Image = (Image) manager.GetObject("btnOk.Image");
            this.btnOk.Location = new Point(0x56, 150);
            this.btnOk.Margin = new Padding(7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x70, 30);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = (Image) manager.GetObject("btnCancel.Image");
            this.btnCancel.Location = new Point(230, 150);
            this.btnCancel.Margin = new Padding(7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x70, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            // cboDuration
            this.cboDuration.HelpText = "";
            this.cboDuration.LabelLength = 120;
            this.cboDuration.LabelText = "~Duration:";
            this.cboDuration.Location = new Point(12, 0x2a);
            this.cboDuration.Margin = new Padding(7);
            this.cboDuration.Name = "cboDuration";
            this.cboDuration.Size = new Size(320, 0x20);
            this.cboDuration.TabIndex = 14;
            this.cboDuration.Text = "~Duration:";
            this.cboDuration.ComboChange += new ComboChangedEventHandler(this.cboDuration_ComboChange);

            // txtDay_Start
            this.txtDay_Start.DisableBackColor = Color.WhiteSmoke;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 120;
            this.txtDay_Start.LabelText = "~Transaction date from:";
            this.txtDay_Start.Location = new Point(12, 0x4d);
            this.txtDay_Start.Margin = new Padding(7);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new Size(150, 0x20);
            this.txtDay_Start.TabIndex = 12;
            this.txtDay_Start.Text = "~Transaction date from:";

            // txtDay_End
            this.txtDay_End.DisableBackColor = Color.WhiteSmoke;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 120;
            this.txtDay_End.LabelText = "~to";
            this.txtDay_End.Location = new Point(12, 0x6f);
            this.txtDay_End.Margin = new Padding(7);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new Size(150, 0x20);
            this.txtDay_End.TabIndex = 13;
            this.txtDay_End.Text = "~to";

            // btn_Customize
            this.btn_Customize.Appearance.Options.UseTextOptions = true;
            this.btn_Customize.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btn_Customize.DialogResult = DialogResult.None;
            this.btn_Customize.HelpText = "";
            this.btn_Customize.Image = (Image) manager.GetObject("btn_Customize.Image");
            this.btn_Customize.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btn_Customize.Location = new Point(50, 0xb2);
            this.btn_Customize.Margin = new Padding(7);
            this.btn_Customize.Name = "btn_Customize";
            this.btn_Customize.Size = new Size(270, 0x26);
            this.btn_Customize.TabIndex = 11;
            this.btn_Customize.Text = "Formula customization";
            this.btn_Customize.ToolTip = "Customize";
            this.btn_Customize.Click += new EventHandler(this.btn_Customize_Click);

            // FrmPeriodSa_Acc
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(350, 190);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmPeriodSa_Acc";
            this.Text = "Payroll setup";
            initialize.EndInit();
            this.groupBox.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void InitForm()
        {
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.cboDuration.Visible)
            {
                this.Period = (ReportPeriod) this.cboDuration.ComboBox.SelectedItem;
                // Equal start and end mark the editable period, so a new unnamed ReportPeriod is
                // built from the typed dates plus the main object's first-year and current-year
                // start days; an empty date editor fails the DateTime cast.
                if (this.Period.DayStart == this.Period.DayEnd)
                {
                    this.Period = new ReportPeriod(string.Empty, base.GARRERIAMain.DayStartOfFirstYear, (DateTime) this.txtDay_Start.DateTime.EditValue, (DateTime) this.txtDay_End.DateTime.EditValue, base.GARRERIAMain.DayStartOfCurrentYear);
                }
            }
            // Cleared first so a dialog without a layout returns empty strings rather than earlier
            // values.
            this.Condittion = string.Empty;
            this.TypeData_Base = string.Empty;
            this.Time_TMP = string.Empty;
            // layoutTable is checked before EditValue is read, so a combo that was never loaded
            // is skipped; LoadFormulaLayouts always sets a value when it loads the layouts.
            if (this.cbo_SalaryFormula.Visible && ((this.layoutTable != null) && (this.cbo_SalaryFormula.ComboBox.EditValue.ToString().Length > 0)))
            {
                this.Condittion = this.cbo_SalaryFormula.ComboBox.EditValue.ToString().Trim();
                // Looks up by the LayoutId key; with no match TypeData_Base and Time_TMP stay
                // empty.
                DataRow row = this.layoutTable.Rows.Find(this.Condittion.Trim());
                if (row != null)
                {
                    this.TypeData_Base = row["TypeData_Base"].ToString();
                    this.Time_TMP = row["SortTime"].ToString();
                }
            }
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Copies the selected period's dates into the editors; errors go to ProcessException
        /// rather than out of the handler.
        /// </summary>
        private void cboDuration_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (this.cboDuration != null)
                {
                    if (this.cboDuration.ComboBox.SelectedIndex >= 0)
                    {
                        ReportPeriod selectedItem = (ReportPeriod) this.cboDuration.ComboBox.SelectedItem;
                        this.txtDay_Start.DateTime.EditValue = selectedItem.DayStart;
                        this.txtDay_End.DateTime.EditValue = selectedItem.DayEnd;
                        // A period from 1 Mar to 31 Mar locks both editors, while one whose start
                        // equals its end unlocks them for a typed range that btnOk_Click then
                        // reads.
                        if (selectedItem.DayStart == selectedItem.DayEnd)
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
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        private void cbo_SalaryFormula_ComboChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes without touching the result properties.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set only by btnOk_Click, and only while the duration combo is visible.
        /// </summary>
        public ReportPeriod Period
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
            }
        }

        /// <summary>
        /// Trimmed LayoutId of the chosen layout, or empty when none was chosen.
        /// </summary>
        public string Condittion
        {
            get
            {
                return this.condittion;
            }
            set
            {
                this.condittion = value;
            }
        }

        /// <summary>
        /// Copied from the chosen layout row's TypeData_Base column.
        /// </summary>
        public string TypeData_Base
        {
            get
            {
                return this.typeDataBase;
            }
            set
            {
                this.typeDataBase = value;
            }
        }

        /// <summary>
        /// Copied from the chosen layout row's SortTime column.
        /// </summary>
        public string Time_TMP
        {
            get
            {
                return this.timeTmp;
            }
            set
            {
                this.timeTmp = value;
            }
        }
    }
}

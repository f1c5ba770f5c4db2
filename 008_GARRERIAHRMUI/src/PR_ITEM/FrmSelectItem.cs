/*
 * Dialog that collects a report period, payroll item, payroll organization and formula, then opens
 * a payroll view chosen by the calculation method. The constructors fill the period combo and the
 * lookup lists into the shared _dataAll data set. Changing the period refills the item list for
 * that period. The Search button checks the selections and opens an output, salary or production
 * form. The View button only closes with OK so the caller can read Period, ITEM_ID and
 * PR_ORGANIZATION_ID.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.PR_ITEM;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraCharts;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmSelectItem : GARRERIA.Base.Forms.FrmBaseForm
    {
        /// <summary>
        /// Selected period. It is set by the period combo handler, the Search handler or the public
        /// setter, and LoadLookUpLaned reads it through Period.
        /// </summary>
        private ReportPeriod _period;
        /// <summary>
        /// Holds the "+PR_ITEM" and "PR_Organization" tables that the item and organization combos
        /// are bound to. It stays null until LoadLookUpLaned runs, and the period handler checks
        /// for that.
        /// </summary>
        private DataSet _dataAll = null;
        string _item_id = string.Empty;
        string _PR_ORGANIZATION_ID = string.Empty;
        /// <summary>
        /// Formula chosen in garreriaComboCom2, passed only to the by-item output form.
        /// </summary>
        private string pr_formula_id = string.Empty;
        /// <summary>
        /// Calculation method that picks the Search branch. Only the three-argument constructor
        /// sets it; the others leave it empty.
        /// </summary>
        private string _Cal_Method = string.Empty;
        private GARRERIASingleComboCom cbEndDay;
        private GARRERIAComboCom cbItem;
        GARRERIAComboCom cbPR_ORGANIZATION_ID;

        public FrmSelectItem()
        {
            InitializeComponent();
        }

        public FrmSelectItem(GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            InitializeComponent();
            // Period list from LoadReportPeriod, with the first entry selected. orageLkp then
            // replaces this list with the monthly list.
            LoadLayout(GARRERIAMain);
            ArrayList reportPeriods = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cbEndDay.Set(reportPeriods);
            cbEndDay.ComboBox.SelectedIndex = 0;
            // LoadLookUpLaned reads Period.DayStart and Period.DayEnd. In the shown code _period
            // is assigned only by the period handler, the Search handler or the Period setter, so
            // a period must already be set before this call.
            LoadLookUpLaned();
            orageLkp(DateTime.Today, DateTime.Today);
        }

        public FrmSelectItem(GARRERIAMain ftsmain, bool bymonth, string stype)
            : base(ftsmain, true)
        {
            _Cal_Method = stype;
            InitializeComponent();
            LoadLayout(GARRERIAMain);
            // Here the monthly list is selected before the lookups load, so the lookups use the
            // current month's period.
            orageLkp(DateTime.Today, DateTime.Today);
            LoadLookUpLaned();

            if (_Cal_Method == Ctx.CAL_METHOD_ORGANIZATION)
            {
                // The organization method never needs an item, so the item picker is hidden.
                cbItem.Visible = false;
            }
        }

        public FrmSelectItem(GARRERIAMain ftsmain, ArrayList ar)
            : base(ftsmain, true)
        {
            InitializeComponent();
            LoadLayout(GARRERIAMain);
            // Uses the caller's period list instead of loading one; the first entry is selected.
            cbEndDay.Set(ar);
            cbEndDay.ComboBox.SelectedIndex = 0;
            LoadLookUpLaned();
        }

        /// <summary>
        /// Loads the monthly periods and selects the first one whose start month matches dtStart
        /// and whose end month matches dtEnd. Only months are compared, not years, so the earliest
        /// such entry in list order wins. If nothing matches, index 0 stays selected. The
        /// constructors pass today for both dates, so the current month's period is picked.
        /// </summary>
        private void orageLkp(DateTime dtStart, DateTime dtEnd)
        {
            ArrayList reportPeriods = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            cbEndDay.Set(reportPeriods);
            cbEndDay.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < cbEndDay.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod per = (ReportPeriod)cbEndDay.ComboBox.Properties.Items[i];
                if (per.DayStart.Month == dtStart.Month)
                {
                    if (per.DayEnd.Month == dtEnd.Month)
                    {
                        cbEndDay.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void LoadLookUpLaned()
        {
            _dataAll = new DataSet("ALL");
            string[] str1 = new string[5];
            // Keeps only items valid for the whole period: the item must start on or before the
            // period start and end on or after the period end. For a period running from the 1st
            // to the 31st, an item that starts on the 5th is left out.
            str1[0] = @"SELECT PR_ITEM_ID,PR_ITEM_CD || '-' || ITEM_NM AS CD_NM,PR_ITEM_CD,ITEM_NM FROM PR_ITEM WHERE START_DATE <= ";
            str1[1] = GARRERIAMain.BuildParameterName("Period.DayStart");
            str1[2] = " AND END_DATE >= ";
            str1[3] = GARRERIAMain.BuildParameterName("Period.DayEnd");
            str1[4] = @" ORDER BY PR_ITEM_CD";
            string strSQL = string.Concat(str1);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Period.DayStart", DbType.Date, Period.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Period.DayEnd", DbType.Date, Period.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, _dataAll, "+PR_ITEM");
            DataTable dataITEM = _dataAll.Tables["+PR_ITEM"];
            DataColumn[] columnsDW = new DataColumn[1];
            columnsDW[0] = _dataAll.Tables["+PR_ITEM"].Columns["PR_ITEM_ID"];
            // Keying the table on PR_ITEM_ID makes item rows findable by id.
            dataITEM.PrimaryKey = columnsDW;
            cbItem.Set(GARRERIAMain, "+PR_ITEM", _dataAll, "PR_ITEM_ID", "CD_NM", ComboComType.NameOnly, true);

            if (_dataAll.Tables["PR_Organization"] != null)
                _dataAll.Tables["PR_Organization"].Clear();
            // The id list from List_Pr_OrganizationID is appended right after "IN ", so it must be
            // a complete SQL list. It uses only the period start and the active status.
            strSQL = string.Concat(@"SELECT PR_ORGANIZATION_ID, PR_ORGANIZATION_CD || '-' || ORGANIZATION_NM AS CD_NM FROM PR_ORGANIZATION WHERE PR_ORGANIZATION_ID IN ", Pr_Item_Organization_List.List_Pr_OrganizationID(GARRERIAMain, Period.DayStart, (short)Ctx.ACTIVE));
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, _dataAll, "PR_Organization");
            cbPR_ORGANIZATION_ID.Set(GARRERIAMain, "PR_Organization", _dataAll, "PR_ORGANIZATION_ID", "CD_NM", ComboComType.NameOnly, true);

            // Formula lookup covers all of PR_FORMULA with no date filter and goes into its own
            // table, outside _dataAll.
            DataTable srcData = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT FORM_ITEM_ID, FORM_ITEM_CD || '-' || FORM_ITEM_NM AS CD_NM FROM PR_FORMULA ORDER BY FORM_ITEM_CD"), "DT_REV_COL_TPYE");
            garreriaComboCom2.Set(GARRERIAMain, srcData, "FORM_ITEM_ID", "CD_NM", ComboComType.NameOnly, true);
        }

        void barCalculetor_ItemClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public ReportPeriod Period
        {
            get { return _period; }
            set { _period = value; }
        }

        public string ITEM_ID
        {
            get { return _item_id; }
            set { _item_id = value; }
        }

        public string PR_ORGANIZATION_ID
        {
            get { return _PR_ORGANIZATION_ID; }
            set { _PR_ORGANIZATION_ID = value; }
        }

        void garreriaSimpleButton1_Click(object sender, EventArgs e)
        {
            // Each combo's EditValue is turned into a string, and an empty string means nothing is
            // selected.
            _period = (ReportPeriod)cbEndDay.ComboBox.SelectedItem;
            _item_id = cbItem.ComboBox.EditValue.ToString();
            _PR_ORGANIZATION_ID = cbPR_ORGANIZATION_ID.ComboBox.EditValue.ToString();
            pr_formula_id = garreriaComboCom2.ComboBox.EditValue.ToString();

            if (_Cal_Method == Ctx.CAL_METHOD_BY_ITEM)
            {
                // Item and organization are both required. A missing item shows the same
                // organization message.
                if (_item_id.Length > 0)
                {
                    if (_PR_ORGANIZATION_ID.Length > 0)
                    {
                        // The output form is modal, and returning here skips the error message.
                        DialogResult result = new FrmPr_Item_OutPut(GARRERIAMain, _period.DayStart, _period.DayEnd, _item_id, _PR_ORGANIZATION_ID, false, pr_formula_id).ShowDialog();
                        return;
                    }
                }
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Item_StandardType_List.PLZ_SELECT_Pr_Item_Organization", "Please select Pr_Item_Organization"));
            }
            else if (_Cal_Method == Ctx.CAL_METHOD_BY_WORKGROUP)
            {
                if (_PR_ORGANIZATION_ID.Length > 0)
                {
                    // In WinForms, setting DialogResult on a form shown with ShowDialog closes it.
                    // The salary view is then opened modeless.
                    DialogResult = DialogResult.OK;
                    new FrmPr_Item_SalaryView(GARRERIAMain, _period.DayStart, _period.DayEnd, _PR_ORGANIZATION_ID).Show();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Item_StandardType_List.PLZ_SELECT_Pr_Item_Organization", "Please select Pr_Item_Organization"));
                }
            }
            else if (_Cal_Method == Ctx.CAL_METHOD_ORGANIZATION)
            {
                if (_PR_ORGANIZATION_ID.Length > 0)
                {
                    DialogResult = DialogResult.OK;
                    // Same pattern as the workgroup branch, but it opens the production form with
                    // the organization.
                    new FrmPr_Production(GARRERIAMain, _period.DayStart, _period.DayEnd, true, true, _PR_ORGANIZATION_ID).Show();
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Item_StandardType_List.PLZ_SELECT_Pr_Item_Organization", "Please select Pr_Item_Organization"));
                }
            }
        }

        /// <summary>
        /// Runs when the period combo changes. It stores the new period and reloads the item rows
        /// for it; the organization and formula lists are not reloaded.
        /// </summary>
        void frm_periodComboChange(object sender, ComboChangedEventArgs ee)
        {
            _period = (ReportPeriod)cbEndDay.ComboBox.SelectedItem;
            if (_period != null)
            {
                string[] str1 = new string[5];
                str1[0] = @"SELECT PR_ITEM_ID,PR_ITEM_CD || '-' || ITEM_NM AS CD_NM,PR_ITEM_CD,ITEM_NM FROM PR_ITEM WHERE START_DATE <= ";
                str1[1] = GARRERIAMain.BuildParameterName("Period.DayStart");
                str1[2] = " AND END_DATE >= ";
                str1[3] = GARRERIAMain.BuildParameterName("Period.DayEnd");
                str1[4] = @" ORDER BY PR_ITEM_CD";
                string strSQL = string.Concat(str1);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Period.DayStart", DbType.Date, _period.DayStart);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Period.DayEnd", DbType.Date, _period.DayEnd);
                // _dataAll is null until LoadLookUpLaned first runs, so early selection changes
                // only record the period.
                if (_dataAll != null)
                {
                    if (_dataAll.Tables.IndexOf("+PR_ITEM") > -1)
                    {
                        // Clearing first stops items from the previous period remaining alongside
                        // the new rows, because LoadDataSet fills the existing table.
                        _dataAll.Tables["+PR_ITEM"].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(cmd, _dataAll, "+PR_ITEM");
                    DataTable dataITEM = _dataAll.Tables["+PR_ITEM"];
                    DataColumn[] columnsDW = new DataColumn[1];
                    columnsDW[0] = _dataAll.Tables["+PR_ITEM"].Columns["PR_ITEM_ID"];
                    // The primary key is set again after the reload, as in LoadLookUpLaned.
                    dataITEM.PrimaryKey = columnsDW;
                }
            }
        }

        #region " Windows Form Designer generated code "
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

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wiring: the period combo's ComboChange goes to frm_periodComboChange, "View"
        /// (simpleButton1) goes to barCalculetor_ItemClick, and "Search" (simpleButton2) goes to
        /// garreriaSimpleButton1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectItem));
            cbEndDay = new GARRERIASingleComboCom();
            cbPR_ORGANIZATION_ID = new GARRERIAComboCom();
            cbItem = new GARRERIAComboCom();
            simpleButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            simpleButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            garreriaComboCom2 = new GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(groupBox)).BeginInit();
            groupBox.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox
            // 
            groupBox.Controls.Add(garreriaComboCom2);
            groupBox.Controls.Add(simpleButton1);
            groupBox.Controls.Add(simpleButton2);
            groupBox.Controls.Add(cbPR_ORGANIZATION_ID);
            groupBox.Controls.Add(cbItem);
            groupBox.Controls.Add(cbEndDay);
            groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.LookAndFeel.SkinName = "Blue";
            groupBox.NoBorderColor = true;
            groupBox.Size = new System.Drawing.Size(545, 90);
            // 
            // cbEndDay
            // 
            cbEndDay.BackColor = System.Drawing.Color.Transparent;
            cbEndDay.HelpText = "";
            cbEndDay.LabelLength = 100;
            cbEndDay.LabelText = "";
            cbEndDay.Location = new System.Drawing.Point(8, 10);
            cbEndDay.Name = "cbEndDay";
            cbEndDay.Size = new System.Drawing.Size(232, 20);
            cbEndDay.TabIndex = 0;
            cbEndDay.Text = "";
            cbEndDay.ComboChange += new ComboChangedEventHandler(frm_periodComboChange);
            // 
            // cbPR_ORGANIZATION_ID
            // 
            cbPR_ORGANIZATION_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            cbPR_ORGANIZATION_ID.HelpText = "";
            cbPR_ORGANIZATION_ID.IsChanged = false;
            cbPR_ORGANIZATION_ID.LabelLength = 100;
            cbPR_ORGANIZATION_ID.LabelText = "PR_Organization";
            cbPR_ORGANIZATION_ID.Location = new System.Drawing.Point(8, 35);
            cbPR_ORGANIZATION_ID.Name = "cbPR_ORGANIZATION_ID";
            cbPR_ORGANIZATION_ID.Size = new System.Drawing.Size(232, 20);
            cbPR_ORGANIZATION_ID.TabIndex = 5;
            cbPR_ORGANIZATION_ID.Text = "PR_Organization";
            // 
            // cbItem
            // 
            cbItem.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            cbItem.HelpText = "";
            cbItem.IsChanged = false;
            cbItem.LabelLength = 100;
            cbItem.LabelText = "Pr_Item";
            cbItem.Location = new System.Drawing.Point(8, 60);
            cbItem.Name = "cbItem";
            cbItem.Size = new System.Drawing.Size(232, 20);
            cbItem.TabIndex = 4;
            cbItem.Text = "Pr_Item";
            // 
            // simpleButton1
            // 
            simpleButton1.HelpText = "";
            simpleButton1.Image = (System.Drawing.Image)resources.GetObject("resource.Image");
            simpleButton1.Location = new System.Drawing.Point(398, 32);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(64, 20);
            simpleButton1.TabIndex = 2;
            simpleButton1.Text = "View";
            simpleButton1.Click += new System.EventHandler(barCalculetor_ItemClick);
            // 
            // simpleButton2
            // 
            simpleButton2.HelpText = "";
            simpleButton2.Image = (System.Drawing.Image)resources.GetObject("resource.Image1");
            simpleButton2.Location = new System.Drawing.Point(326, 32);
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new System.Drawing.Size(64, 20);
            simpleButton2.TabIndex = 3;
            simpleButton2.Text = "Search";
            simpleButton2.Click += new System.EventHandler(garreriaSimpleButton1_Click);
            // 
            // garreriaComboCom2
            // 
            garreriaComboCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            garreriaComboCom2.HelpText = "";
            garreriaComboCom2.IsChanged = false;
            garreriaComboCom2.LabelLength = 150;
            garreriaComboCom2.LabelText = "Dự tính trả lương nhân viên";
            garreriaComboCom2.Location = new System.Drawing.Point(8, 60);
            garreriaComboCom2.Name = "garreriaComboCom2";
            garreriaComboCom2.Size = new System.Drawing.Size(261, 20);
            garreriaComboCom2.TabIndex = 6;
            garreriaComboCom2.Text = "Dự tính trả lương nhân viên";
            // 
            // FrmSelectItem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(545, 90);
            Name = "FrmSelectItem";
            Text = "Select_Item";
            ((System.ComponentModel.ISupportInitialize)(groupBox)).EndInit();
            groupBox.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
        private GARRERIAButton simpleButton1;
        /// <summary>
        /// Labelled "Search"; its click runs the method check and opens the chosen form.
        /// </summary>
        private GARRERIAButton simpleButton2;
        private GARRERIAComboCom garreriaComboCom2;
    }
}

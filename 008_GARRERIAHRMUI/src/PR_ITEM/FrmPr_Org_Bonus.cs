/*
 * Shows per-organization bonus rows for one reporting period in an editable grid, lets the user
 * pick a period, reload the rows and run a calculate-and-save step. The period's start and end
 * dates are kept in two fields, which LoadData hands to a Pr_Org_Bonus data object that also
 * serves as the base form's DataObject. The combo and the search button both change or reuse those
 * dates and call LoadData. Edits to the total bonus columns are sent back to the same object.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.ShareUI.Common;
using Resources;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Org_Bonus : FrmDataEditList
    {
        /// <summary>
        /// Same instance as DataObject, kept typed so its period dates, Calculation and
        /// ColumnQtyValueChanged can be called; null until LoadData first runs.
        /// </summary>
        private Pr_Org_Bonus _org_bonus;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton btnSearch;
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIAButton GARRERIAButton1;
        /// <summary>
        /// End date of the selected period, passed to Pr_Org_Bonus as Day_End.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Start date of the selected period, passed to Pr_Org_Bonus as Day_Start.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;

        public FrmPr_Org_Bonus()
        {
            InitializeComponent();
        }

        public FrmPr_Org_Bonus(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) : base(ftsmain)
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            // The dates must be stored before LoadData, which reads these fields to build the data
            // object.
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            InitializeComponent();
            InitCombo(day_start, day_end);
            LoadData();
            BindGrid();
            // The footer flag is set after the grid is bound and before ConfigGrid and LoadLayout
            // run.
            ShowTextFooter = IntConstants.ReadInt(93500) != 0;
            ConfigGrid();
            LoadLayout();
            ConfigButtonToobar();
        }

        void ConfigButtonToobar()
        {
            // Each stored integer is cast straight to a BarItemVisibility value for its toolbar
            // button.
            this.ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(93252);
            this.ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(93256);
            this.ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(93260);
            this.ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.ReadInt(93264);
        }

        public void BindGrid()
        {
            // Builds the grid from the data object's dataset, so it needs LoadData to have run
            // first.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetNumberColumn(DataObject.GetFieldInfo("Year"), "0");//year
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_Start"), "", "");//DAY_START
            grid.SetDateColumn(DataObject.GetFieldInfo("Day_End"), "", "");//DAY_END
            // The Pr_Org_Bonus dataset must contain a Pr_Org_Code table to supply the values for
            // this combo column.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("Other_List_Code"), DataObject.DataSet.Tables["Pr_Org_Code"], "Org_Code", "Other_List_Code", ComboComType.NameOnly, IntConstants.ReadInt(93276) != 0);// ORG_CODE
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Emp"), "#,###,##0");
            grid.SetNumberColumn(DataObject.GetFieldInfo("Bonus_Last_Day"), "#,###,##0");
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_BONUS"), "#,###,##0");
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_BONUS_DAY"), "#,###,##0.0");
            grid.SetNumberColumn(DataObject.GetFieldInfo("SumAmount_Comp"), "#,###,##0");
            grid.SetNumberColumn(DataObject.GetFieldInfo("SumAmount_Dept"), "#,###,##0");
            grid.SetNumberColumn(DataObject.GetFieldInfo("Total_Kpi"), "#,###,##0");
            grid.BindData();
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased, so the match ignores the column name's case;
                // edits to any other column are ignored.
                var SqlCaption = ncol.FieldName.ToUpper();
                if (SqlCaption == "TOTAL_BONUS" || SqlCaption == "TOTAL_BONUS_DAY")
                {
                    _org_bonus.ColumnQtyValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                }

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void LoadData()
        {
            // On the first call the object is created with the current dates and the method
            // returns without calling the object's LoadData; later calls update the dates and
            // reload the existing object.
            if (_org_bonus == null)
            {
                DataObject = (ObjectBase)new Pr_Org_Bonus(GARRERIAMain, reportOptionTwo, reportPeriodDate);
                _org_bonus = ((Pr_Org_Bonus)DataObject);
                return;
            }
            _org_bonus.Day_Start = reportOptionTwo;
            _org_bonus.Day_End = reportPeriodDate;
            ((ObjectBase)_org_bonus).LoadData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        private void InitCombo(DateTime day_start, DateTime day_end)
        {
            // The list starts on the first period; if no period matches both given dates exactly,
            // that first entry stays selected.
            var arrlist = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            cboPeriod.Set(arrlist);
            this.cboPeriod.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < cboPeriod.ComboBox.Properties.Items.Count; i++)
            {
                var t = (ReportPeriod)cboPeriod.ComboBox.Properties.Items[i];
                if (t.DayStart == day_start && t.DayEnd == day_end)
                {
                    cboPeriod.ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        void btnSearch_Click(object sender, System.EventArgs e)
        {

            try
            {
                // Reloads using whatever dates the fields hold now; only GARRERIAException is
                // caught here, so other exceptions propagate.
                this.LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The selected item is cast to ReportPeriod, and its dates replace the stored ones
                // before the reload.
                var period = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                reportOptionTwo = period.DayStart;
                reportPeriodDate = period.DayEnd;
                this.LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void GARRERIAButton1_Click(object sender, System.EventArgs e)
        {
            WaitDialogForm formindex = null;
            try
            {
                formindex = new WaitDialogForm("Pr_Bonus_Org", GARRERIAMain.MsgManager["WaitFormCalculateAndSave"], new Size(300, 60));
                // Calculation is skipped when no data object exists, yet the success message is
                // still shown.
                if (_org_bonus != null)
                {
                    _org_bonus.Calculation();
                }
                formindex.Hide();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager["UpdateSuccesfull"]);
            }
            catch (GARRERIAException ex)
            {
                if (formindex != null)
                {
                    formindex.Hide();
                    formindex.Dispose();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout values are read from IntConstants and captions from StringTable. The BeginInit
        /// and SuspendLayout calls at the start are paired with EndInit and ResumeLayout at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Org_Bonus));
            this.btnSearch = new GARRERIAButton();
            this.cboPeriod = new GARRERIASingleComboCom();
            this.GARRERIAButton1 = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(93336) != 0;
            this.groupGrid.Location = new Point(IntConstants.ReadInt(93340), IntConstants.ReadInt(93344));
            this.groupGrid.Size = new Size(IntConstants.ReadInt(93348), IntConstants.ReadInt(93352));
            // 
            // groupBox
            // 
            this.groupBox.Location = new Point(IntConstants.ReadInt(93356), IntConstants.ReadInt(93360));
            this.groupBox.Size = new Size(IntConstants.ReadInt(93364), IntConstants.ReadInt(93368));
            // 
            // split
            // 
            this.split.Size = new Size(IntConstants.ReadInt(93372), IntConstants.ReadInt(93376));
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = IntConstants.ReadInt(93380) != 0;
            this.groupTop.Controls.Add(this.GARRERIAButton1);
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Controls.Add(this.cboPeriod);
            this.groupTop.Size = new Size(IntConstants.ReadInt(93384), IntConstants.ReadInt(93388));
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.Image = (Image)resources.GetObject(StringTable.Get(56449));
            this.btnSearch.Location = new Point(IntConstants.ReadInt(93392), IntConstants.ReadInt(93396));
            this.btnSearch.Name = StringTable.Get(56484);
            this.btnSearch.Size = new Size(IntConstants.ReadInt(93400), IntConstants.ReadInt(93404));
            this.btnSearch.TabIndex = IntConstants.ReadInt(93408);
            this.btnSearch.Text = StringTable.Get(30460);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = Color.Transparent;
            this.cboPeriod.Font = new Font(StringTable.Get(2050), IntConstants.ReadFloat(93412), (FontStyle)IntConstants.ReadInt(93416), (GraphicsUnit)IntConstants.ReadInt(93420), (byte)IntConstants.ReadInt(93424));
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = StringTable.Get(11269);
            this.cboPeriod.Location = new Point(IntConstants.ReadInt(93428), IntConstants.ReadInt(93432));
            this.cboPeriod.Name = StringTable.Get(11292);
            this.cboPeriod.Size = new Size(IntConstants.ReadInt(93436), IntConstants.ReadInt(93440));
            this.cboPeriod.TabIndex = IntConstants.ReadInt(93444);
            this.cboPeriod.Text = StringTable.Get(11269);
            this.cboPeriod.ComboChange += new ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // GARRERIAButton1
            // 
            this.GARRERIAButton1.HelpText = "";
            this.GARRERIAButton1.Image = (Image)resources.GetObject(StringTable.Get(313570));
            this.GARRERIAButton1.Location = new Point(IntConstants.ReadInt(93448), IntConstants.ReadInt(93452));
            this.GARRERIAButton1.Name = StringTable.Get(313595);
            this.GARRERIAButton1.Size = new Size(IntConstants.ReadInt(93456), IntConstants.ReadInt(93460));
            this.GARRERIAButton1.TabIndex = IntConstants.ReadInt(93464);
            this.GARRERIAButton1.Text = StringTable.Get(313608);
            this.GARRERIAButton1.Click += new System.EventHandler(this.GARRERIAButton1_Click);
            // 
            // FrmPr_Org_Bonus
            // 
            this.AutoScaleDimensions = new SizeF(IntConstants.ReadFloat(93468), IntConstants.ReadFloat(93472));
            this.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(93476);
            this.ClientSize = new Size(IntConstants.ReadInt(93480), IntConstants.ReadInt(93484));
            this.Name = StringTable.Get(313639);
            this.Text = StringTable.Get(313639);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(93488) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.ReadInt(93492) != 0);
            this.ResumeLayout(IntConstants.ReadInt(93496) != 0);
        }
    }
}

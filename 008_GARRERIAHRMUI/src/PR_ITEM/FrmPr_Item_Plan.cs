/*
 * Shows a per-organization plan grid for one monthly report period and lets the user switch
 * periods, reload, save or clear temporary data. The business object `myItem_Plan_Organization`
 * loads its data into the table "Tbale2". `CreateBanAndColumn` turns that table's rows into
 * grouped bands and item columns, and `ConfigGrid` then sets captions, widths, summaries and view
 * options on those columns. The full constructor must run its steps in order: `LoadPeriod` runs
 * while `isAuto` is still true, then the business object is created, then the grid is built. A
 * later period change reloads the data and rebuilds every band and column from scratch.
 */
using System;
using GARRERIA.HRMBusiness.PR_ITEM;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Item_Plan : GARRERIA.Base.Forms.FrmBaseForm
    {
        protected GARRERIA.Base.Controls.GARRERIADataGridAdvance grid;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupBox1;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cmoContract;
        private GARRERIA.Base.Controls.GARRERIAButton btnExit;
        private GARRERIA.Base.Controls.GARRERIAButton btnImport;
        private GARRERIA.Base.Controls.GARRERIAButton btnExport;
        private GARRERIA.Base.Controls.GARRERIAButton btnSave;
        /// <summary>
        /// Both default to today; the full constructor overwrites them, and every period chosen in
        /// the combo overwrites them again.
        /// </summary>
        private DateTime DayStart = DateTime.Today;
        private DateTime DayEnd = DateTime.Today;
        /// <summary>
        /// Shared by every method below, and created only by the full constructor. Anything that
        /// reads it, such as the buttons or a period change, needs that constructor to have run
        /// first.
        /// </summary>
        Pr_Item_Plan_Organization myItem_Plan_Organization;
        /// <summary>
        /// While true, a period change only copies the selected dates and does not touch the grid.
        /// It stays true until the business object exists, so that a change raised during
        /// `LoadPeriod` does not reach a null business object.
        /// </summary>
        bool isAuto = true;

        /// <summary>
        /// Builds the controls only; it creates no business object and builds no grid.
        /// </summary>
        public FrmPr_Item_Plan()
        {
            this.InitializeComponent();
        }
        public FrmPr_Item_Plan(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.DateTime day_start, System.DateTime day_end, bool isdlg)
            : base(ftsmain, isdlg)
        {
            this.DayStart = day_start;
            this.DayEnd = day_end;
            this.InitializeComponent();
            // `groupBox` comes from the base form. Bringing it to the front makes WinForms dock it
            // last, so its Fill takes the space left below the top-docked `groupBox1` instead of
            // sitting underneath it.
            this.groupBox.BringToFront();
            this.LoadPeriod(DayStart, DayEnd);
            this.isAuto = false;
            // The business object must exist before `CreateBanAndColumn` reads its DataSet, and
            // `ConfigGrid` must follow because it walks the columns that `CreateBanAndColumn`
            // adds.
            this.CreateBusinessObject();
            this.CreateBanAndColumn();
            this.ConfigGrid();
            cmoContract.Enabled = true;
        }
        private void CreateBusinessObject()
        {
            myItem_Plan_Organization = new Pr_Item_Plan_Organization(GARRERIAMain, this.DayStart, this.DayEnd);
        }
        /// <summary>
        /// Builds the banded layout from "Tbale2". One band is fixed on the left for the text
        /// columns. Each item group gets a band holding one numeric column per row, named "Item_"
        /// plus that row's ID_Item. A last band "H" holds the In_Value and WorkDay columns.
        /// `BindData` runs only after every column exists.
        /// </summary>
        private void CreateBanAndColumn()
        {
            grid.CreateGrid(myItem_Plan_Organization.DataSet, myItem_Plan_Organization.DataSet.Tables["Tbale2"], "Tbale2");
            DevExpress.XtraGrid.Views.BandedGrid.GridBand band = this.grid.CreateBand("Org_Structure_ID", this.GARRERIAMain.ResourceManager.GetLocalizedText("UI", "Luzu1121"), false);
            band.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
            band.AppearanceHeader.Options.UseFont = true;
            band.AppearanceHeader.Options.UseTextOptions = true;
            band.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            band.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            band.Width = 300;
            band.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            band.OptionsBand.ShowCaption = false;
            // Holds the last group that got a band. A band is created only when Item_Group differs
            // from the previous banded row's value, so each run of consecutive rows with the same
            // group gets one band. Groups of 6 characters or fewer get none.
            string sBand = string.Empty;
            foreach (System.Data.DataRow dr in myItem_Plan_Organization.DataSet.Tables["Tbale2"].Rows)
            {
                if (dr.RowState == System.Data.DataRowState.Deleted) continue;
                if (sBand != dr["Item_Group"].ToString())
                {
                    if (dr["Item_Group"].ToString().Length > 6)
                    {
                        GridBand NewBand = grid.CreateBand(dr["Item_Group"].ToString(),
                            myItem_Plan_Organization.GetItemClass_Name(dr["Item_Group"].ToString())
                            , true);
                        NewBand.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
                        NewBand.AppearanceHeader.Options.UseFont = true;
                        NewBand.AppearanceHeader.Options.UseTextOptions = true;
                        NewBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        NewBand.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                        NewBand.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
                        sBand = dr["Item_Group"].ToString();
                    }
                }
            }
            GridBand bandNotWorkingRegion = grid.CreateBand("H", this.GARRERIAMain.ResourceManager.GetLocalizedText("UI", "Lpl32"), true);
            bandNotWorkingRegion.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
            bandNotWorkingRegion.AppearanceHeader.Options.UseFont = true;
            bandNotWorkingRegion.AppearanceHeader.Options.UseTextOptions = true;
            bandNotWorkingRegion.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            bandNotWorkingRegion.Width = 350;
            bandNotWorkingRegion.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            bandNotWorkingRegion.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            grid.SetTextColumn(myItem_Plan_Organization.GetFieldInfo("Group_Item"), true, band, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.HorzAlignment.Near);
            grid.SetTextColumn(myItem_Plan_Organization.GetFieldInfo("Org_Structure_ID"), true, band, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.HorzAlignment.Near);
            // Resetting `sBand` lets the second pass detect the start of each band again, using
            // the same Item_Group length rule as the first pass.
            sBand = "";
            int length = 50;
            foreach (System.Data.DataRow dr in myItem_Plan_Organization.DataSet.Tables["Tbale2"].Rows)
            {
                if(dr.RowState != System.Data.DataRowState.Deleted && dr["Item_Group"].ToString().Length > 6)
                {
                    // The band is looked up by the Item_Group name given to it in the first pass;
                    // this row passed the same length test, so that band was created there.
                    DevExpress.XtraGrid.Views.BandedGrid.GridBand bandx = ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)grid.ViewAdv).Bands[dr["Item_Group"].ToString()];
                    if (dr.RowState != System.Data.DataRowState.Deleted)
                    {
                        if (sBand != bandx.Name)
                        {
                            sBand = bandx.Name;
                            // The width counter restarts at 50 for each new band and grows by one
                            // per column. For example, a band with 3 item columns ends with length
                            // 53, giving a width of 53 * 6 = 318.
                            length = 50;
                        }
                        length += 1;
                        string fieldName = "Item_" + dr["ID_Item"].ToString();
                        grid.SetNumberColumn(myItem_Plan_Organization.GetFieldInfo(fieldName), 0, bandx, GARRERIA.Base.Systems.GARRERIAMain.FormatForNumberTypeDevExpress, DevExpress.Utils.HorzAlignment.Far);
                        bandx.Width = length * 6;
                    }
                }
            }
            grid.SetNumberColumn(myItem_Plan_Organization.GetFieldInfo("In_Value"), 0, bandNotWorkingRegion, GARRERIA.Base.Systems.GARRERIAMain.FormatForNumberTypeDevExpress, DevExpress.Utils.HorzAlignment.Far);
            grid.SetNumberColumn(myItem_Plan_Organization.GetFieldInfo("WorkDay"), 0, bandNotWorkingRegion, GARRERIA.Base.Systems.GARRERIAMain.FormatForNumberTypeDevExpress, DevExpress.Utils.HorzAlignment.Far);
            grid.BindData();
        }
        /// <summary>
        /// Applies view options and then styles each column by its name. Item columns get the
        /// matching ID_Item as caption, a width of 50 and Sum summaries. Group_Item and
        /// Org_Structure_ID become read-only text columns. In_Value and WorkDay become read-only
        /// summed columns of width 100.
        /// </summary>
        protected void ConfigGrid()
        {
            this.grid.ViewAdv.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.grid.ViewAdv.OptionsView.ShowGroupPanel = false;
            this.grid.ViewAdv.OptionsView.ShowFooter = false;
            this.grid.ViewAdv.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Default;
            this.grid.ViewAdv.OptionsSelection.MultiSelect = false;
            this.grid.ViewAdv.OptionsView.EnableAppearanceEvenRow = true;
            this.grid.ViewAdv.OptionsView.EnableAppearanceOddRow = true;
            ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)this.grid.ViewAdv).Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grid.ViewAdv.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Default;
            this.grid.ViewAdv.OptionsView.ShowAutoFilterRow = true;
            this.grid.ViewAdv.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Default;
            this.grid.ViewAdv.OptionsView.AllowHtmlDrawHeaders = true;
            // With no rows, any leftover column filter is cleared.
            if (this.grid.ViewAdv.RowCount == 0)                this.grid.ViewAdv.ClearColumnsFilter();
            this.grid.ViewAdv.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // Row handle 1 is the second row, so focus moves there only when there are at least
            // two rows.
            if (this.grid.ViewAdv.RowCount > 1) this.grid.ViewAdv.FocusedRowHandle = 1;
            this.grid.SetIndicatorWidth(this.grid.ViewAdv.RowCount);
            this.grid.Focus();
            foreach (DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn col in this.grid.ViewAdv.Columns)
            {
                col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name, "Group_Item,Org_Structure_ID,In_Value,WorkDay"))
                {
                    foreach (System.Data.DataRow dr in this.myItem_Plan_Organization.DataSet.Tables["Tbale2"].Rows)
                    {
                        // The caption comes from the first row whose "Item_" plus ID_Item equals
                        // the column name. If no row matches, the caption stays as
                        // `SetNumberColumn` left it.
                        if (col.Name.Equals("Item_" + dr["ID_Item"].ToString()))
                        {
                            col.Caption = dr["ID_Item"].ToString();
                            break;
                        }
                    }
                    // The summary format wraps the column editor's own display format. For
                    // example, a FormatString of "n0" gives "{0:n0}", so totals look like the cell
                    // values.
                    col.SummaryItem.SetSummary(DevExpress.Data.SummaryItemType.Sum, "{0:" + col.ColumnEdit.DisplayFormat.FormatString + "}");
                    DevExpress.XtraGrid.GridGroupSummaryItem summaryItem = this.grid.ViewAdv.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, col.FieldName, col, "{0:" + col.ColumnEdit.DisplayFormat.FormatString + "}");
                    col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
                    col.Width = 50;
                }
                else if (col.Name.ToString().Equals("Group_Item"))
                {
                    col.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("UI", "Luzu1121");
                    col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
                    col.OptionsColumn.ReadOnly = true;
                    col.Width = 300;
                }
                else if (col.Name.ToString().Equals("Org_Structure_ID"))
                {
                    col.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("UI", "Lpl33");
                    col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
                    col.OptionsColumn.ReadOnly = true;
                    col.Width = 200;
                }
                else
                {
                    if (col.Name.ToString().Equals("WorkDay")) col.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("UI", "Lpl20");
                    if (col.Name.ToString().Equals("In_Value"))
                    {
                        col.Caption = this.GARRERIAMain.ResourceManager.GetLocalizedText("UI", "Lpl26");
                    }
                    col.SummaryItem.SetSummary(DevExpress.Data.SummaryItemType.Sum, "{0:" + col.ColumnEdit.DisplayFormat.FormatString + "}");
                    DevExpress.XtraGrid.GridGroupSummaryItem summaryItem1 = this.grid.ViewAdv.GroupSummary.Add(DevExpress.Data.SummaryItemType.Sum, col.FieldName, col, "{0:" + col.ColumnEdit.DisplayFormat.FormatString + "}");
                    col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
                    col.OptionsColumn.ReadOnly = true;
                    col.Width = 100;
                }
                col.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold);
                col.AppearanceHeader.Options.UseFont = true;
                col.AppearanceHeader.Options.UseTextOptions = true;
                col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                col.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            }
            this.grid.ViewAdv.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(View_ValidatingEditor);
        }
        /// <summary>
        /// Runs while the grid validates an edited value. Errors raised here are passed to the
        /// application's exception manager instead of escaping into the grid.
        /// </summary>
        private void View_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            try
            {
                DevExpress.XtraEditors.BaseEdit editor = View.ActiveEditor;
                try
                {
                    bool TYPE_PC = (bool)editor.Tag;
                }
                catch { }
                if (!(View.ActiveEditor is DevExpress.XtraEditors.LookUpEdit) && View.ActiveEditor is DevExpress.XtraEditors.TextEdit && View.FocusedColumn != null)
                {
                    int rowHandle = View.FocusedRowHandle;
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException garreriaE)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(garreriaE);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Fills the combo with the monthly report periods and selects the first one by default. It
        /// then searches in order for the first period whose start and end both equal the given
        /// dates exactly. With no match, index 0 stays selected.
        /// </summary>
        private void LoadPeriod(DateTime day_start, DateTime day_end)
        {
            System.Collections.ArrayList ar = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            this.cmoContract.Set(ar);
            this.cmoContract.ComboBox.SelectedIndex = 0;
            int i = 0;
            while (i < this.cmoContract.ComboBox.Properties.Items.Count)
            {
                GARRERIA.Base.Systems.ReportPeriod rp = (GARRERIA.Base.Systems.ReportPeriod)cmoContract.ComboBox.Properties.Items[i];
                if (rp.DayStart == day_start && rp.DayEnd == day_end)
                {
                    this.cmoContract.ComboBox.SelectedIndex = i;
                    break;
                }
                else i = i + 1;
            }
        }
        /// <summary>
        /// Cập nhật ngữ cảnh hiện tại.
        /// </summary>
        private void ResetData()
        {
            myItem_Plan_Organization.Day_Start = DayStart;
            myItem_Plan_Organization.Day_End = DayEnd;
            myItem_Plan_Organization.LoadData();
            this.grid.BindData();
        }
        private void Save()
        {
            myItem_Plan_Organization.UpdateData();
        }
        /// <summary>
        /// Clears temporary data and writes the change through `UpdateData`, but only when the
        /// user's group ID is exactly "ADMIN" (a case-sensitive string compare). Any other user
        /// gets the localized error message "L3346" and nothing is deleted.
        /// </summary>
        private void ResetTemp()
        {
            if (this.GARRERIAMain.UserInfo.UserGroupID == "ADMIN")
            {
                myItem_Plan_Organization.DeleteAll_Temp();
                myItem_Plan_Organization.UpdateData();
            }
            else GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("UI", "L3346"));
        }
        /// <summary>
        /// Routes each button by its control `Name`, which `InitializeComponent` sets. btnImport
        /// reloads the data, btnExit closes the form, btnSave saves, and btnExport runs
        /// `ResetTemp`. Renaming a button in the designer silently removes it from this dispatch.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            string objName = ((System.Windows.Forms.Control)sender).Name;
            if (objName.Equals("btnImport")) this.ResetData();
            else if (objName.Equals("btnExit")) this.Close();
            else if (objName.Equals("btnSave")) this.Save();
            else if (objName.Equals("btnExport"))  this.ResetTemp();
        }
        /// <summary>
        /// Copies the chosen period into `DayStart` and `DayEnd`. Once `isAuto` is false, it also
        /// reloads the data and rebuilds the grid. Only `GARRERIAException` is caught here; any
        /// other exception leaves the handler.
        /// </summary>
        private void CmoContract_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                GARRERIA.Base.Systems.ReportPeriod rp = (GARRERIA.Base.Systems.ReportPeriod)this.cmoContract.ComboBox.SelectedItem;
                DayStart = rp.DayStart;
                DayEnd = rp.DayEnd;
                if (!this.isAuto)
                {
                    myItem_Plan_Organization.Day_Start = DayStart;
                    myItem_Plan_Organization.Day_End = DayEnd;
                    // The item columns depend on the loaded rows, so the old columns and bands are
                    // cleared first. `CreateBanAndColumn` and `ConfigGrid` then rebuild the grid
                    // for the new period.
                    myItem_Plan_Organization.LoadData();
                    ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)this.grid.ViewAdv).Columns.Clear();
                    ((DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)this.grid.ViewAdv).Bands.Clear();
                    CreateBanAndColumn();
                    ConfigGrid();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException garreriaE)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(garreriaE);
            }
        }
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The inherited `groupBox` fills the form and holds the grid. `groupBox1` is docked to the
        /// top with a height of 60 and holds the period combo and the four buttons. All four
        /// buttons share `Button_Click`.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Plan));
            this.groupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnSave = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnExport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnImport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnExit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmoContract = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.grid = new GARRERIA.Base.Controls.GARRERIADataGridAdvance();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            //
            // groupBox
            //
            this.groupBox.Controls.Add(this.grid);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(854, 482);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.Controls.Add(this.cmoContract);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(854, 60);
            this.groupBox1.TabIndex = 3;
            //
            // btnSave
            //
            this.btnSave.HelpText = "";
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(128, 28);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 29;
            this.btnSave.Text = "Lưu dữ liệu";
            this.btnSave.Click += new System.EventHandler(this.Button_Click);
            //
            // btnExport
            //
            this.btnExport.HelpText = "";
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.Location = new System.Drawing.Point(348, 28);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 25);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Xóa Dữ liêu tạm";
            this.btnExport.Click += new System.EventHandler(this.Button_Click);
            //
            // btnImport
            //
            this.btnImport.HelpText = "";
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.Location = new System.Drawing.Point(248, 28);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 25);
            this.btnImport.TabIndex = 5;
            this.btnImport.Text = "Nhập lại";
            this.btnImport.Click += new System.EventHandler(this.Button_Click);
            //
            // btnExit
            //
            this.btnExit.HelpText = "";
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.Location = new System.Drawing.Point(8, 28);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(110, 25);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "Đóng cửa sổ";
            this.btnExit.Click += new System.EventHandler(this.Button_Click);
            //
            // cmoContract
            //
            this.cmoContract.BackColor = System.Drawing.Color.Transparent;
            this.cmoContract.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmoContract.HelpText = "";
            this.cmoContract.LabelText = "Kỳ công";
            this.cmoContract.Location = new System.Drawing.Point(8, 4);
            this.cmoContract.Name = "cmoContract";
            this.cmoContract.Size = new System.Drawing.Size(200, 24);
            this.cmoContract.TabIndex = 7;
            this.cmoContract.Text = "Kỳ công";
            this.cmoContract.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.CmoContract_ComboChange);
            //
            // grid
            //
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(854, 482);
            this.grid.TabIndex = 0;
            //
            // FrmPr_Item_Plan
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 542);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmPr_Item_Plan";
            this.Text = "Kế hoạch sản lượng";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Shows per-item production quantity plans for a chosen reporting period in an editable grid, with
 * an item box, a monthly period combo and a filter button above it. The date-taking constructor
 * sets the period, fills the combo, creates the data object through LoadData, then binds the item
 * box and grid and applies grid settings and the saved layout. The data object is kept both as
 * DataObject and as objPr_Qty_Item_Plan, and it holds the dates and item ID that every reload
 * reads. The period combo, the item box and the button each write into it before calling its
 * LoadData. Editing quantity or percent cells recomputes the row's derived columns.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMBusiness.PR_ITEM;

namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Form built on FrmDataEditList, whose DataObject, grid and group panels this class fills and
    /// arranges.
    /// </summary>
    public class FrmPr_Qty_Item_Plan : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to DataObject. It stays null until the first LoadData, which uses that
        /// null to choose between creating the object and reloading it.
        /// </summary>
        Pr_Qty_Item_Plan objPr_Qty_Item_Plan = null;

        /// <summary>
        /// Current period bounds, defaulting to today. The constructor and the period combo
        /// overwrite them, and every reload copies them into the data object.
        /// </summary>
        DateTime dtStart = System.DateTime.Today;
        DateTime dtEnd = System.DateTime.Today;

        private System.ComponentModel.IContainer components;
        private GARRERIANameIDCom garreriaNameIDCom2;
        private GARRERIASingleComboCom singleComboPeriod;
        private GARRERIAButton garreriaBtnLoad;

        /// <summary>
        /// Builds only the controls; no data object is created, so members that read DataObject are
        /// not ready after this constructor alone.
        /// </summary>
        public FrmPr_Qty_Item_Plan()
        {
            InitializeComponent();

        }
        /// <summary>
        /// CreateComboPeriod needs the controls made by InitializeComponent. SetControls and
        /// BindGrid need the DataSet that LoadData creates, including TABLE_ITEM and
        /// TABLE_LOCATION, so these calls must keep this order.
        /// </summary>
        public FrmPr_Qty_Item_Plan(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            dtStart = System.DateTime.Today;
            dtEnd = System.DateTime.Today;
            dtStart = day_start;
            dtEnd = day_end;

            InitializeComponent();
            CreateComboPeriod(day_start, day_end);
            LoadData();
            SetControls();
            BindGrid();
            // A nonzero value of system parameter 100356 turns the grid footer text on.
            this.ShowTextFooter = (GARRERIAMain.SysParam.GetParamValueInt(100356) != 0);
            ConfigGrid();
            LoadLayout();
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();
        }

        /// <summary>
        /// Creates the grid over the data object's main table and sets the editor and width of each
        /// listed column; it must run after LoadData because it reads DataObject's DataSet.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            grid.SetNumberColumn(this.DataObject.GetFieldInfo("ORD"), 50);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DAY_START"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DAY_END"), "", "");

            // Lot cells pick from TABLE_LOCATION, with LOT_ID as both the stored value and the
            // shown text.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("LOT"), this.DataObject.DataSet.Tables["TABLE_LOCATION"], "LOT_ID", "LOT_ID",
                                     ComboComType.NameOnly, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BARCODE_TEXT_REF"), false, false);

            grid.SetNumberColumn(this.DataObject.GetFieldInfo("QTY_PRODUCT_TOTAL"), 80);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("QTY_PRODUCT_PASS"), 80);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("QTY_PRODUCT_NOT"), 80);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("QTY_PRODUCT_NOT_PERCENT"), 100);
            // Pass percent gets a percent editor, while the not-pass percent above stays a plain
            // number column.
            grid.SetPercentColumn(this.DataObject.GetFieldInfo("QTY_PRODUCT_PASS_PERCENT"), 150);

            grid.SetNumberColumn(this.DataObject.GetFieldInfo("TIME_PRODUCT_SECOND"), 60);

            grid.SetDateColumn(this.DataObject.GetFieldInfo("REMARK_DATE"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("REMARK"), false, false);

            grid.BindData();
        }
        public override void SetControls()
        {
            // Binds the item box to ITEM_NAME of TABLE_ITEM in the loaded DataSet; the last
            // argument is true when system parameter 100152 is nonzero.
            garreriaNameIDCom2.Set(this.GARRERIAMain, this.DataObject.DataSet, "TABLE_ITEM", "ITEM_NAME", Convert.ToBoolean(this.GARRERIAMain.SysParam.GetParamValueInt(100152)));
        }

        /// <summary>
        /// Runs on a grid text cell edit and, for the four listed columns, recomputes the focused
        /// row's derived values.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string colname = ncol.FieldName.ToUpper();

                // Field names are uppercased before comparing, so the match ignores case; edits in
                // any other column change nothing.
                if (colname == "QTY_PRODUCT_TOTAL".ToUpper() || colname == "QTY_PRODUCT_PASS_PERCENT".ToUpper()
                    || colname == "QTY_PRODUCT_NOT_PERCENT".ToUpper() || colname == "QTY_PRODUCT_PASS".ToUpper())
                {
                    decimal qtypass = 0;
                    // QTY_PRODUCT_NOT is total minus pass, held in qtypass; for example, total 100
                    // and pass 90 store 10. An empty cell becomes an empty string that
                    // decimal.Parse rejects, and that exception reaches the general handler below.
                    qtypass = decimal.Parse(this.grid.ViewGrid.GetFocusedDataRow()["QTY_PRODUCT_TOTAL"].ToString())
                        - decimal.Parse(this.grid.ViewGrid.GetFocusedDataRow()["QTY_PRODUCT_PASS"].ToString());
                    base.Grid.ViewGrid.GetFocusedDataRow()["QTY_PRODUCT_NOT"] = qtypass;

                    decimal dtQtyPassPercent = decimal.Parse(this.grid.ViewGrid.GetFocusedDataRow()["QTY_PRODUCT_PASS_PERCENT"].ToString());
                    decimal dtQtyNotPercent = decimal.Parse(this.grid.ViewGrid.GetFocusedDataRow()["QTY_PRODUCT_NOT_PERCENT"].ToString());

                    decimal timeProductSecond = 0;

                    // TIME_PRODUCT_SECOND is that difference times both percents when the
                    // difference is positive, else 0. A difference of 10 with not-pass percent 0.1
                    // and pass percent 0.9 gives 10 × 0.1 × 0.9 = 0.9, and a pass count at or
                    // above the total gives 0.
                    if(qtypass > 0)
                    {
                        timeProductSecond = qtypass * dtQtyNotPercent * dtQtyPassPercent;
                    }                    
                    base.Grid.ViewGrid.GetFocusedDataRow()["TIME_PRODUCT_SECOND"] = timeProductSecond;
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
        #region Load data

        /// <summary>
        /// Load dữ liệu cho grid thông qua biến DataSet.
        /// </summary>
        public override void LoadData()
        {
            // The first call, from the constructor, creates the object for the given dates only.
            // Later calls push the current dates and the item box's ID into it and reload it in
            // place.
            if (objPr_Qty_Item_Plan == null)
            {
                this.DataObject = new Pr_Qty_Item_Plan(GARRERIAMain, dtStart, dtEnd);
                objPr_Qty_Item_Plan = (Pr_Qty_Item_Plan)DataObject;
            }
            else
            {
                objPr_Qty_Item_Plan.Day_Start = dtStart;
                objPr_Qty_Item_Plan.Day_End = dtEnd;
                // Needs a non-null EditValue in the item box's ID field, since calling ToString on
                // null throws.
                objPr_Qty_Item_Plan.ITEM_ID = this.garreriaNameIDCom2.txtID.EditValue.ToString();
                objPr_Qty_Item_Plan.LoadData();
            }


        }

        /// <summary>
        /// Both overrides pass the table name to GetTypeDic to resolve the dictionary list and
        /// edit-detail form types.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion
        private void CreateComboPeriod(DateTime day_start, DateTime day_end)
        {
            // Fills the combo with monthly periods and preselects the first one.
            ArrayList lstPeriod = ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
            this.singleComboPeriod.Set(lstPeriod);
            this.singleComboPeriod.ComboBox.SelectedIndex = 0;

            // Selects the first period whose start and end both equal the given dates; with no
            // match, the first entry stays selected.
            for (int i = 0; i < singleComboPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)singleComboPeriod.ComboBox.Properties.Items[i];
                if (period.DayStart == day_start)
                {
                    if (period.DayEnd == day_end)
                    {
                        singleComboPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }

            }
        }
        #region Events

        /// <summary>
        /// Searching, load dữ liệu mỗi lần tìm kiếm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void garreriaSearch_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Reloads with the current dates and whatever ITEM_ID the last item-box reload
                // stored, then rebinds the grid; only GARRERIAException is caught here.
                this.objPr_Qty_Item_Plan.Day_Start = dtStart;
                this.objPr_Qty_Item_Plan.Day_End = dtEnd;
                this.objPr_Qty_Item_Plan.LoadData();
                this.grid.BindData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void singleComboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {

                // Takes the selected period's dates as the new range and reloads the data object;
                // the filter button's handler is the one that also calls grid.BindData.
                ReportPeriod period = (ReportPeriod)this.singleComboPeriod.ComboBox.SelectedItem;
                dtStart = period.DayStart;
                dtEnd = period.DayEnd;

                this.objPr_Qty_Item_Plan.Day_Start = dtStart;
                this.objPr_Qty_Item_Plan.Day_End = dtEnd;
                this.objPr_Qty_Item_Plan.LoadData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        private void garreriaNameIDCom_Leave(object sender, EventArgs e)
        {
            // ProcessMa resolves the typed ID. When it reports a change, the pending edit on the
            // main table is committed before any reload.
            try
            {
                (sender as GARRERIANameIDCom).ProcessMa();
                if ((sender as GARRERIANameIDCom).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                    // Data reloads only when the sender is the item box, compared by control name
                    // without regard to case.
                    if (((Control)(sender as GARRERIANameIDCom)).Name.ToUpper() == this.garreriaNameIDCom2.Name.ToUpper())
                    {
                        LoadData();
                    }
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
        private void garreriaNameIDCom_Lookup(object sender, EventArgs e)
        {
            try
            {
                (sender as GARRERIANameIDCom).ProcessLookup();

                // Same flow as the Leave handler, but the value comes from ProcessLookup.
                if ((sender as GARRERIANameIDCom).IsChanged)
                {
                    this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                    if (((Control)(sender as GARRERIANameIDCom)).Name.ToUpper() == this.garreriaNameIDCom2.Name.ToUpper())
                    {
                        LoadData();
                    }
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
        #endregion /*Event form*/
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only when called with disposing set, then lets
            // the base form release the rest.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Qty_Item_Plan));
            this.garreriaNameIDCom2 = new GARRERIANameIDCom();
            this.singleComboPeriod = new GARRERIASingleComboCom();
            this.garreriaBtnLoad = new GARRERIAButton();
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
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(728, 184);
            this.groupGrid.Size = new System.Drawing.Size(792, 376);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(728, 24);
            this.groupBox.Size = new System.Drawing.Size(792, 160);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(792, 8);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.garreriaBtnLoad);
            this.groupTop.Controls.Add(this.singleComboPeriod);
            this.groupTop.Controls.Add(this.garreriaNameIDCom2);
            this.groupTop.Size = new System.Drawing.Size(792, 88);
            // 
            // garreriaNameIDCom2
            // 
            this.garreriaNameIDCom2.BackColor = System.Drawing.Color.Transparent;
            this.garreriaNameIDCom2.HelpText = "";
            this.garreriaNameIDCom2.IsChanged = false;
            this.garreriaNameIDCom2.LabelText = "Sản phẩm";
            this.garreriaNameIDCom2.Location = new System.Drawing.Point(16, 16);
            this.garreriaNameIDCom2.Name = "garreriaNameIDCom2";
            this.garreriaNameIDCom2.Size = new System.Drawing.Size(296, 24);
            this.garreriaNameIDCom2.TabIndex = 84;
            this.garreriaNameIDCom2.Text = "Sản phẩm";
            this.garreriaNameIDCom2.TextIDLength = 50;
            this.garreriaNameIDCom2.TextNameLength = 100;
            this.garreriaNameIDCom2.Lookup += new LookupEventHandler(this.garreriaNameIDCom_Lookup);
            this.garreriaNameIDCom2.Leave += new System.EventHandler(this.garreriaNameIDCom_Leave);
            // 
            // singleComboPeriod
            // 
            this.singleComboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.singleComboPeriod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.singleComboPeriod.HelpText = "";
            this.singleComboPeriod.LabelText = "Chu kỳ hiện tại";
            this.singleComboPeriod.Location = new System.Drawing.Point(16, 40);
            this.singleComboPeriod.Name = "singleComboPeriod";
            this.singleComboPeriod.Size = new System.Drawing.Size(296, 24);
            this.singleComboPeriod.TabIndex = 89;
            this.singleComboPeriod.Text = "Chu kỳ hiện tại";
            this.singleComboPeriod.ComboChange += new ComboChangedEventHandler(this.singleComboPeriod_ComboChange);
            // 
            // garreriaBtnLoad
            // 
            this.garreriaBtnLoad.HelpText = "";
            this.garreriaBtnLoad.Image = ((System.Drawing.Image)(resources.GetObject("garreriaBtnLoad.Image")));
            this.garreriaBtnLoad.Location = new System.Drawing.Point(352, 40);
            this.garreriaBtnLoad.Name = "garreriaBtnLoad";
            this.garreriaBtnLoad.Size = new System.Drawing.Size(80, 24);
            this.garreriaBtnLoad.TabIndex = 90;
            this.garreriaBtnLoad.Text = "Lọc";
            this.garreriaBtnLoad.Click += new System.EventHandler(this.garreriaSearch_Click_1);
            // 
            // FrmPr_Qty_Item_Plan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1520, 560);
            this.Name = "FrmPr_Qty_Item_Plan";
            this.Text = "FrmPr_Qty_Item_Plan";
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

/*
 * A WinForms editor lists item prices for one date period in an editable grid and lets the user
 * reload that period or copy prices into another. The constructor stores the period and picks the
 * matching entry in the period combo. It then creates the Pr_Item_Price business object,
 * configures and binds the grid columns, and restores the saved layout. Changing the combo only
 * updates the stored dates; the find button pushes them to the business object, reloads and
 * rebinds. Lookup edits on barcode and item code are handed to the business object, while edits to
 * the unit price or conversion factor recompute F_PRICE in the row.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.HRMBusiness.PR_ITEM;
namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Item_Price : FrmDataEditList
    {
        /// <summary>
        /// The same instance as DataObject, cast to its concrete type; it is assigned on the first
        /// LoadData call and is null until then, so every handler that calls it needs LoadData to
        /// have run.
        /// </summary>
        private Pr_Item_Price obj;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton cmdFind;
        private GARRERIASingleComboCom cboPeriod;
        /// <summary>
        /// The currently chosen period; it is set by the constructor and the period combo, and read
        /// by LoadData and the find button.
        /// </summary>
        private DateTime day_start_ = System.DateTime.Today;
        private DateTime day_end_ = System.DateTime.Today;

        private GARRERIAButton garreriaButton1;
        /// <summary>
        /// Builds the controls only: no period, data or grid binding is loaded, and obj stays null.
        /// </summary>
        public FrmPr_Item_Price()
        {
            InitializeComponent();
        }
        public FrmPr_Item_Price(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            day_start_ = System.DateTime.Today;
            day_end_ = System.DateTime.Today;
            day_start_ = day_start;
            day_end_ = day_end;
            InitializeComponent();
            LoadPeriod(day_start, day_end);
            // LoadData must run before BindGrid, because BindGrid reads DataObject and the lookup
            // tables in its DataSet.
            this.LoadData();
            this.BindGrid();
            ShowTextFooter = true;
            this.ConfigGrid();
            this.LoadLayout();
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();

        }

        #region Public Methods
        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo("F_PRICE"), 5);
            grid.SetDateColumn(DataObject.GetFieldInfo("DAY_APPLY_START"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("day_end"), "", "");
            // Lookup columns read the S_CUSTOMER_TYPE, PR_PRICE_GROUP and PR_ITEM tables from the
            // same DataSet, so the business object must have loaded them.
            grid.SetComboCheckList(DataObject.GetFieldInfo("S_CUSTOMER_TYPE_ID"), DataObject.DataSet.Tables["S_CUSTOMER_TYPE"], "s_customer_type_id", "NAME", ComboComType.NameOnly, true);

            grid.SetComboCheckList(DataObject.GetFieldInfo("PR_PRICE_GROUP_ID"), DataObject.DataSet.Tables["PR_PRICE_GROUP"], "PR_PRICE_GROUP_ID", "desc", ComboComType.NameOnly, true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_BARCODE_PRICE"), true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("item_code"), DataObject.DataSet.Tables["PR_ITEM"], "PR_ITEM_ID", "item_code", ComboComType.NameOnly, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("F_PRICE_S"), 2);

            grid.SetNumberColumn(DataObject.GetFieldInfo("NUM_CONVERT"), 3);
            grid.SetNumberColumn(DataObject.GetFieldInfo("F_PRICE"), 3);

            grid.SetTextColumn(DataObject.GetFieldInfo("item_NAME_S"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_ITEM_ID"), true, false);
            grid.BindData();

        }
        /// <summary>
        /// Dispatches on the upper-cased field name of the edited column, so the case of the names
        /// written here does not matter.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                decimal F_PRICE_S, NUM_CONVERT;
                string fieldName = ncol.FieldName.ToUpper();
                if (fieldName.Equals("ITEM_BARCODE_PRICE".ToUpper()))
                {
                    bool IsChange = this.ProcessLookupColumn(gr, textbox, DataObject.TableName, "item_code", nrow, ncol, null, false);
                    obj.Item_Change(gr.ViewGrid.GetDataRow(nrow));
                }
                else if (fieldName.Equals("item_code".ToUpper()))
                {
                    bool IsChange = this.ProcessLookupColumn(gr, textbox, "PR_ITEM", "item_code", nrow, ncol, null, false);
                    obj.Unit_Change(gr.ViewGrid.GetDataRow(nrow));
                }

                else if (fieldName.Equals("F_PRICE_S".ToUpper()) || fieldName.Equals("NUM_CONVERT".ToUpper()))
                {
                    // Reads the focused row rather than row nrow; for example F_PRICE_S 12.5 and
                    // NUM_CONVERT 4 store 50 in F_PRICE. An empty cell makes decimal.Parse throw,
                    // and the general catch passes that to the exception manager.
                    F_PRICE_S = decimal.Parse(grid.ViewGrid.GetFocusedDataRow()["F_PRICE_S"].ToString());
                    NUM_CONVERT = decimal.Parse(grid.ViewGrid.GetFocusedDataRow()["NUM_CONVERT"].ToString());
                    decimal F_PRICE_N = F_PRICE_S * NUM_CONVERT;
                    base.Grid.ViewGrid.GetFocusedDataRow()["F_PRICE"] = F_PRICE_N;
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

        #endregion
        #region Abstract Method
        /// <summary>
        /// The first call constructs the business object with the stored period; later calls reuse
        /// it, copy in the current dates and reload.
        /// </summary>
        public override void LoadData()
        {
            if (obj == null)
            {

                DataObject = new Pr_Item_Price(this.GARRERIAMain, day_start_, day_end_);
                this.obj = (Pr_Item_Price)DataObject;
            }
            else
            {
                obj.Day_Start = day_start_;
                obj.Day_End = day_end_;
                obj.LoadData();
            }


        }
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fills the combo with monthly periods and selects the first, then moves the selection to
        /// the period whose start and end both equal the given dates exactly; if none matches, the
        /// first entry stays selected.
        /// </summary>
        private void LoadPeriod(DateTime from_Date, DateTime to_Date)
        {

            ArrayList ar = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);

            cboPeriod.Set(ar);
            cboPeriod.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < cboPeriod.ComboBox.Properties.Items.Count; i++)
            {

                ReportPeriod val = (ReportPeriod)cboPeriod.ComboBox.Properties.Items[i];
                if (val.DayStart == from_Date)
                {
                    if (val.DayEnd == to_Date)
                    {
                        cboPeriod.ComboBox.SelectedIndex = i;
                        return;
                    }
                }
            }

        }

        #endregion

        public override void DeleteRecord()
        {
        }

        private void cmdFind_Click(object sender, EventArgs e)
        {
            try
            {
                // The stored period is pushed to the business object before reloading, and then
                // the grid is rebound to show the new rows. Only GARRERIAException is caught here.
                obj.Day_Start = day_start_;
                obj.Day_End = day_end_;
                obj.LoadData();
                grid.BindData();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Only records the chosen period's dates; the grid is not reloaded until the find button
        /// is pressed.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod rp = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;

                day_start_ = rp.DayStart;
                day_end_ = rp.DayEnd;
            }
            catch (GARRERIAException ex)
            {

                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// Opens a period picker and copies into the picked period only when both its start and its
        /// end differ from the current ones. Example: with January 1–31 current, picking February
        /// 1–28 copies, but picking January 1–February 28 shows the error message, because the
        /// start is equal. The grid is not reloaded here after a copy.
        /// </summary>
        private void garreriaButton1_Click(object sender, EventArgs e)
        {
            FrmGetPeriod frm = new FrmGetPeriod(GARRERIAMain);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.Period.DayStart != day_start_)
                {
                    if (frm.Period.DayEnd != day_end_)
                    {
                        obj.CopyData(frm.Period.DayStart, frm.Period.DayEnd);
                        return;
                    }
                }

               
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MSG_RECORD_NOT_EMPTY"));

            }
        }

        /// <summary>
        /// Disposes the designer's component container, if it exists, before the base class
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Price));
            this.cmdFind = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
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
            this.groupGrid.Location = new System.Drawing.Point(2, 141);
            this.groupGrid.Size = new System.Drawing.Size(1327, 571);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.garreriaButton1);
            this.groupBox.Controls.Add(this.cmdFind);
            this.groupBox.Controls.Add(this.cboPeriod);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(1331, 110);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1331, 5);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1331, 110);
            // 
            // cmdFind
            // 
            this.cmdFind.HelpText = "";
            this.cmdFind.Image = ((System.Drawing.Image)(resources.GetObject("cmdFind.Image")));
            this.cmdFind.Location = new System.Drawing.Point(191, 11);
            this.cmdFind.Name = "cmdFind";
            this.cmdFind.Size = new System.Drawing.Size(65, 23);
            this.cmdFind.TabIndex = 22;
            this.cmdFind.Text = "Tìm";
            this.cmdFind.Click += new System.EventHandler(this.cmdFind_Click);
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Thời gian";
            this.cboPeriod.Location = new System.Drawing.Point(10, 11);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(174, 24);
            this.cboPeriod.TabIndex = 21;
            this.cboPeriod.Text = "Thời gian";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.Image")));
            this.garreriaButton1.Location = new System.Drawing.Point(10, 74);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(129, 23);
            this.garreriaButton1.TabIndex = 23;
            this.garreriaButton1.Text = "Sao chép lịch sử";
            this.garreriaButton1.Click += new System.EventHandler(this.garreriaButton1_Click);
            // 
            // FrmPr_Item_Price
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1331, 713);
            this.Name = "FrmPr_Item_Price";
            this.Text = "FrmPr_Item_Price";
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

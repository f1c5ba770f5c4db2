/*
 * Edits the salary warning rules for one period start date and one timekeeping type, kept in a
 * Pr_Salary_Warning data object. The constructor stores the period, the type and a salary grid
 * passed in by the caller. It then loads the data object and builds the editing grid from its data
 * set, and only after that restores the saved layout and control states. The salary grid supplies
 * the choices for the warning item column. A toolbar button copies warning rows from a period the
 * user picks.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Salary_Warning : FrmDataEditList
    {
        /// <summary>
        /// Holds the same instance as DataObject once LoadData has run, typed so that CopyData and
        /// reloads can be called on it.
        /// </summary>
        private Pr_Salary_Warning objWarning;
        /// <summary>
        /// Only the columns of this grid are read, to build the warning item choices.
        /// </summary>
        private GridView gridData;
        private IContainer components;
        private GARRERIAButton btCopyPreviousMonth;
        private string tkType = string.Empty;
        private DateTime daySTart = DateTime.Today;
        public FrmPr_Salary_Warning()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The fields must be set before LoadData, because the data object is built from daySTart
        /// and tkType. LoadComboBom needs that object's data set, and the layout is restored only
        /// once the grid columns exist.
        /// </summary>
        public FrmPr_Salary_Warning(GARRERIAMain ftsmain, DateTime day_start, string typedata, GridView gridsalary)
              : base(ftsmain, false)
        {
            this.daySTart = day_start;
            this.tkType = typedata;
            this.gridData = gridsalary;
            this.InitializeComponent();
            this.LoadData();
            this.LoadComboBom();
            this.ShowTextFooter = true;
            this.ConfigGrid();
            base.LoadLayout();
            this.SetControls();
        }

        /// <summary>
        /// Setting this only stores the value; it takes effect on the next LoadData call.
        /// </summary>
        public string TimeKeepingType
        {
            get
            {
                return this.tkType;
            }
            set
            {
                this.tkType = value;
            }
        }

        /// <summary>
        /// The first call creates the data object for the current period and type. Later calls push
        /// the current values into the existing object and reload it, so the grid stays bound to
        /// the same object.
        /// </summary>
        public override void LoadData()
        {
            if (this.objWarning == null)
            {
                this.DataObject = new Pr_Salary_Warning(this.GARRERIAMain, this.daySTart, this.tkType);
                this.objWarning = (Pr_Salary_Warning)DataObject;
            }
            else
            {
                this.objWarning.TimeKeepingType = this.tkType;
                this.objWarning.DayStart = this.daySTart;
                this.objWarning.LoadData();
            }

        }

        private void LoadComboBom()
        {
            List<ItemCombobox> lstItem = new List<ItemCombobox>();
            // A column becomes a choice only when its data type name matches one of the three
            // names below; the choice is keyed by field name and shown by caption.
            foreach (GridColumn col in gridData.Columns)
            {
                if (col.ColumnType.Name.Equals("Item_New") || col.ColumnType.Name.Equals("Item_Total")
                    || col.ColumnType.Name.Equals("Item_Fomula"))
                    lstItem.Add(new ItemCombobox(col.FieldName, col.Caption));
            }
            // The grid columns come from the data object's table before any editor is set up;
            // BindData at the end attaches the rows.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Fomula"), 9);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("FormulaU1"), this.DataObject.DataSet.Tables["Pr_SalaryItemU1"], "U1Code", "FormulaU1", ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("FormulaU2"), this.DataObject.DataSet.Tables["Pr_SalaryItem"], "Code", "FormulaU2", ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Item_Warning"), lstItem);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Fomula_Max"), 2);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("Fomula_Min"), 2);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("Effect_Date"), "", "");
            this.grid.BindData();
        }

        private void btCopyPreviousMonth_Click(object sender, EventArgs e)
        {
            // Preselects the month before daySTart, so a 15 March start offers February and a
            // January start offers December.
            FrmHr_GetPeriod frm = new FrmHr_GetPeriod(GARRERIAMain, true, false, "", daySTart.AddMonths(-1).Month);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // On a false result, the error message joins two resource strings around the start
                // month of the chosen period.
                if (this.objWarning.CopyData(frm.Period.DayStart, frm.Period.DayEnd))
                {
                    GARRERIAMessageBox.ShowInfoMessage("Đã copy dữ liệu cảnh báo thành công");
                }
                else
                {
                    var msg = GARRERIAMain.ResourceManager.GetString("Err Copy Period") +
                        " : " + frm.Period.DayStart.Month.ToString() + " : " +
                        GARRERIAMain.ResourceManager.GetString("Err Copy in Period");
                    GARRERIAMessageBox.ShowErrorMessage(msg);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPr_Salary_Warning));
            this.btCopyPreviousMonth = new GARRERIAButton();
            ((ISupportInitialize)this.groupGrid).BeginInit();
            ((Control)this.groupGrid).SuspendLayout();
            ((ISupportInitialize)this.groupBox).BeginInit();
            ((ISupportInitialize)this.groupTop).BeginInit();
            ((Control)this.groupTop).SuspendLayout();
            base.SuspendLayout();
            this.groupGrid.Location = new Point(0, 0x2a);
            this.groupGrid.Size = new Size(0x30f, 0x149);
            this.groupBox.BorderStyle = BorderStyles.Simple;
            this.groupBox.Location = new Point(0x313, 0x2a);
            this.groupBox.Size = new Size(0x1f9, 0x149);
            this.split.Size = new Size(800, 0x149);
            this.groupTop.Controls.Add(this.btCopyPreviousMonth);
            this.groupTop.Size = new Size(0x514, 0x2a);
            this.btCopyPreviousMonth.HelpText = "";
            this.btCopyPreviousMonth.Image = (Image)resources.GetObject("btCopyPreviousMonth.Image");
            this.btCopyPreviousMonth.Location = new Point(4, 4);
            this.btCopyPreviousMonth.Margin = new Padding(3);
            this.btCopyPreviousMonth.Name = "btCopyPreviousMonth";
            this.btCopyPreviousMonth.Size = new Size(0x71, 0x22);
            this.btCopyPreviousMonth.TabIndex = 2;
            this.btCopyPreviousMonth.Tag = "";
            this.btCopyPreviousMonth.Text = "Copy tháng trước";
            this.btCopyPreviousMonth.ToolTip = "Copy dữ liệu từ tháng trước";
            this.btCopyPreviousMonth.Click += new EventHandler(this.btCopyPreviousMonth_Click);
            base.AutoScaleDimensions = new SizeF(6f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x512, 0x171);
            base.Name = "FrmPr_Salary_Warning";
            this.Text = "FrmPr_Salary_Warning";
            ((ISupportInitialize)this.groupGrid).EndInit();
            ((Control)this.groupGrid).ResumeLayout(false);
            ((ISupportInitialize)this.groupBox).EndInit();
            ((ISupportInitialize)this.groupTop).EndInit();
            ((Control)this.groupTop).ResumeLayout(false);
            base.ResumeLayout(false);
        }

    }
}

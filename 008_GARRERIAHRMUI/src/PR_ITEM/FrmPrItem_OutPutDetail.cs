/*
 * Shows, in an editable grid, the daily output rows loaded by a PrItem_OutPut business object for
 * one item, organization, employee and date range. The parameterized constructor stores these
 * filters, then loads the data, builds the columns and restores the saved layout. It also hides
 * most toolbar actions and fills the employee combo from the same DataSet. Picking another
 * employee reloads the data through LoadData, and PrintRecord opens a print form with the current
 * filters. The bottom button closes the form with an OK result.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPrItem_OutPutDetail : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Null until the first LoadData call, then the same object as base.DataObject; LoadData
        /// checks it for null to choose between creating the object and reloading it.
        /// </summary>
        private HRMBusiness.PR_ITEM.PrItem_OutPut _dtl;
        private IContainer components;
        private GARRERIA.Base.Controls.GARRERIAButton cbSelect;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbEmployee;

        /// <summary>
        /// Filter values shared by LoadData and PrintRecord. They default to empty strings and
        /// today's date, and cbEmployee_ComboChange later replaces _employee_id.
        /// </summary>
        string _item_id = string.Empty;
        string _pr_organization_id = string.Empty;
        string _employee_id = string.Empty;
        DateTime _day_start = DateTime.Today;
        DateTime _day_end = DateTime.Today;

        public FrmPrItem_OutPutDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// item_id must not be null: its Length is read in the base call, and the third base
        /// argument is true only for a non-empty item id.
        /// </summary>
        public FrmPrItem_OutPutDetail(GARRERIAMain ftsmain,
            DateTime day_start,
             DateTime day_end,
             string item_id,
             string pr_organization_id,
             string employee_id
            ) : base(ftsmain,
                "",
                item_id.Length != 0)
        {
            this._day_start = day_start;
            this._day_end = day_end;
            this._item_id = item_id;
            this._pr_organization_id = pr_organization_id;
            this._employee_id = employee_id;
            // Order matters here. The fields are set before LoadData reads them. LoadData creates
            // base.DataObject, which BindGrid then reads. LoadData also sets _dtl, whose DataSet
            // the employee combo uses below.
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            base.LoadLayout();
            // The grid stays editable for in-place list editing while the new, edit, delete and
            // choice buttons are hidden and EditList stays visible.
            grid.ViewGrid.OptionsBehavior.Editable = true;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            // Binds the employee combo to the employee table inside the business object's DataSet,
            // so it works only after LoadData has set _dtl.
            this.cbEmployee.Set(GARRERIAMain, this.CurrentTable.Employee.table_name, this._dtl.DataSet, this.CurrentTable.Employee.id, this.CurrentTable.Employee.code
            , GARRERIA.Base.Controls.ComboComType.NameOnly, false);

            // Preselects the employee passed to the constructor.
            this.cbEmployee.ComboBox.EditValue = this._employee_id;

        }

        /// <summary>
        /// On the first call, builds the business object from the stored filters and keeps it in
        /// both base.DataObject and _dtl. On later calls, pushes the current filters into that same
        /// object and reloads it, so the grid created by BindGrid keeps using the same object.
        /// </summary>
        public override void LoadData()
        {
            if (this._dtl == null)
            {
                base.DataObject = new HRMBusiness.PR_ITEM.PrItem_OutPut(base.GARRERIAMain,
                _day_start,
                 _day_end,
                 this._item_id,
                 this._pr_organization_id,
                 this._employee_id);
                this._dtl = (HRMBusiness.PR_ITEM.PrItem_OutPut)base.DataObject;
            }
            else
            {
                this._dtl.Day_Start = _day_start;
                this._dtl.Day_End = _day_end;
                this._dtl.Item_ID = _item_id;
                this._dtl.Employee_Id = _employee_id;
                this._dtl.Organization_ID = _pr_organization_id;
                this._dtl.LoadData();
            }
        }
        /// <summary>
        /// Builds the grid on the business object's table. It adds five text columns: employee id,
        /// code and name, item id and department name. It then adds 31 number columns c01 through
        /// c31 before binding the data.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(this.CurrentTable.Employee.id), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(this.CurrentTable.Employee.code), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(this.CurrentTable.Employee.name), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem.id), false, false);
            grid.SetTextColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrDept.name), false, false);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c01));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c02));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c03));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c04));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c05));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c06));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c07));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c08));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c09));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c10));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c11));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c12));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c13));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c14));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c15));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c16));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c17));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c18));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c19));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c20));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c21));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c22));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c23));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c24));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c25));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c26));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c27));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c28));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c29));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c30));
            grid.SetNumberColumn(base.DataObject.GetFieldInfo(this.CurrentTable.PrItem_Day.c31));
            grid.BindData();
        }

        /// <summary>
        /// Left empty, so no detail edit form opens from this list.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, Object id)
        {

        }

        /// <summary>
        /// Returns null, so no dictionary edit list type is offered for any table.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return null;
        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        /// <summary>
        /// Opens the print form modally with the same item, organization, employee and date
        /// filters. This includes any employee picked in the combo, because the combo handler
        /// updates _employee_id. Any exception thrown while building or showing the form is caught
        /// and ignored.
        /// </summary>
        public override void PrintRecord()
        {
            try
            {
                FrmPrItem_Print frmPrint = new FrmPrItem_Print(GARRERIAMain,
               string.Empty,
               this._item_id,
              this._pr_organization_id,
              this._employee_id,
              this._day_start,
              this._day_end);
                frmPrint.ShowDialog();

            }
            catch(Exception)
            { }
           

        }
        /// <summary>
        /// Wired to the cbSelect button in InitializeComponent. Setting DialogResult to OK closes
        /// the form when it is shown as a dialog.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reloads only for a non-empty selection. For example, clearing the combo gives a null
        /// EditValue, which becomes an empty string, so _employee_id keeps its previous value and
        /// no reload happens.
        /// </summary>
        private void cbEmployee_ComboChange(object sender, EventArgs e)
        {
            string empID = this.cbEmployee.ComboBox.EditValue?.ToString() ?? string.Empty;
            if (empID.Length > 0)
            {
                this._employee_id = empID;
                LoadData();
            }

        }

        #region Designer

        /// <summary>
        /// Disposes the designer component container, then lets the base form dispose its own
        /// controls.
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
        /// Places the button and the employee combo on the bottom panel. It wires the button's
        /// Click to BtnCancel_Click and the combo's ComboChange to cbEmployee_ComboChange, and
        /// sizes the inherited panels.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPrItem_OutPutDetail));
            this.cbSelect = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbEmployee = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new Padding(4);
            this.toolbar.Size = new System.Drawing.Size(1112, 40);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 40);
            this.palMain.Margin = new Padding(4);
            this.palMain.Size = new System.Drawing.Size(1112, 440);
            // 
            // split
            // 
            this.split.Margin = new Padding(4);
            this.split.Size = new System.Drawing.Size(1112, 4);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.cbSelect);
            this.palBottom.Controls.Add(this.cbEmployee);
            this.palBottom.Dock = DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 420);
            this.palBottom.Margin = new Padding(4);
            this.palBottom.Size = new System.Drawing.Size(1112, 60);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1112, 40);
            this.palRight.Margin = new Padding(4);
            this.palRight.Size = new System.Drawing.Size(0, 440);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1109, 4);
            this.splitRight.Margin = new Padding(4);
            this.splitRight.Size = new System.Drawing.Size(4, 436);
            // 
            // cbSelect
            // 
            this.cbSelect.HelpText = "";
            this.cbSelect.Image = (System.Drawing.Image)(resources.GetObject("cbSelect.Image"));
            this.cbSelect.Location = new System.Drawing.Point(10, 19);
            this.cbSelect.Margin = new Padding(4);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new System.Drawing.Size(112, 29);
            this.cbSelect.TabIndex = 1;
            this.cbSelect.Text = "Hoàn thành";
            this.cbSelect.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // cbEmployee
            // 
            this.cbEmployee.BackColor = System.Drawing.Color.Transparent;
            this.cbEmployee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbEmployee.HelpText = "";
            this.cbEmployee.IsChanged = false;
            this.cbEmployee.LabelLength = 130;
            this.cbEmployee.LabelText = "Nhân viên";
            this.cbEmployee.Location = new System.Drawing.Point(175, 19);
            this.cbEmployee.Margin = new Padding(6, 7, 6, 7);
            this.cbEmployee.Name = "cbEmployee";
            this.cbEmployee.Size = new System.Drawing.Size(438, 33);
            this.cbEmployee.TabIndex = 2;
            this.cbEmployee.Text = "Nhân viên";
            this.cbEmployee.ComboChange += new System.EventHandler(this.cbEmployee_ComboChange);
            // 
            // FrmPrItem_OutPutDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1112, 480);
            this.Margin = new Padding(6, 5, 6, 5);
            this.Name = "FrmPrItem_OutPutDetail";
            this.Text = "FrmPrItem_OutPutDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

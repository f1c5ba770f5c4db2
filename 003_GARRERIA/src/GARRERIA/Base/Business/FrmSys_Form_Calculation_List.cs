/*
 * A list window for form-calculation records tied to one form name, shown in a grid whose rows
 * open in a matching edit-detail window. The constructor runs its setup in a fixed order:
 * controls, grid columns, grid settings, saved layout, the edit-list toolbar button, then data.
 * LoadData and GetfrmDataEditDetail both pass the stored form name on, so the list and its editor
 * work on the same form's records.
 */
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid;
using GARRERIA.Tools;
using DevExpress.XtraGrid.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.Base.Business
{
    public class FrmSys_Form_Calculation_List : FrmDataList
    {
        /// <summary>
        /// Typed alias of DataObject; it stays null until the first LoadData call fills it.
        /// </summary>
        Sys_Form_Calculation DAO;
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Set only by the parameterised constructor; it filters reloads and is handed to the
        /// edit-detail window.
        /// </summary>
        string FormName = string.Empty;
        public FrmSys_Form_Calculation_List()
        {
            InitializeComponent();
        }
        public FrmSys_Form_Calculation_List(GARRERIAMain ftsmain, string formName) : base(ftsmain, "GARRERIASys_Form_Calculation")
        {
            FormName = formName;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            LoadData();
        }
        #region DAO
        public override void LoadData()
        {
            // The first call only creates the data object and keeps its typed reference. Later
            // calls set the form-name filter and reload.
            if (DAO == null)
            {
                DataObject = new Business.Sys_Form_Calculation(GARRERIAMain, false);
                DAO = (Sys_Form_Calculation)DataObject;
            }
            else
            {
                DAO.FormNamePara = this.FormName;
                DAO.LoadData();
            }
        }
        #endregion
        #region GRID

        public override void BindGrid()
        {
            // The columns must be set up on the created grid before BindData attaches the rows.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("Code"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Name"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ColDisplay"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ColSum"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BandName"), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("UseCommand"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TotalCol"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Sort"), 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("AllowEdit"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("System"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Description"), true, false);
            grid.BindData();
        }

        #endregion
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The base list's current Condition and the form name are passed on so the editor
            // matches this list's filter.
            frmDataEditDetail = new FrmSys_Form_Calculation_EditDetail(GARRERIAMain, this, isnew, false, id, base.Condition, FormName);
        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }
        protected override void Dispose(bool disposing)
        {
            // The designer container exists only when controls were added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toolbar.Size = new System.Drawing.Size(1008, 40);
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1008, 521);
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1008, 5);
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Location = new System.Drawing.Point(0, 566);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(1008, 60);
            this.palRight.Location = new System.Drawing.Point(1013, 40);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(0, 586);
            this.splitRight.Location = new System.Drawing.Point(1008, 40);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(5, 586);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 626);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmSys_Form_Calculation_List";
            this.Text = "Form calculations";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

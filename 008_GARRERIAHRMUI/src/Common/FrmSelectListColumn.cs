/*
 * Shows table and column names from a ListColumn data object in a grid in selection mode, so the
 * user picks one row with the Choice button. The constructor stores the requested table name, sets
 * SELECT mode, then binds, configures, loads and lays out the grid in that order. LoadData creates
 * the data object on its first call; on later calls it passes the stored table name to it and
 * reloads.
 */
using GARRERIA.Base.Data;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using Resources;
using System.ComponentModel;

namespace GARRERIA.HRMUI.Common
{
    public class FrmSelectListColumn : GARRERIA.Base.Forms.FrmDataList
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Table name pushed into the ListColumn object before each reload; empty until the
        /// constructor sets it.
        /// </summary>
        private string table_Name = string.Empty;

        #region constructors

        public FrmSelectListColumn(GARRERIAMain ftsmain, string tableName, string condition, string getTableName)
                                : base(ftsmain, tableName, condition)
        {
            InitializeComponent();
            this.table_Name = getTableName;
            this.Mode = GARRERIA.Base.Classes.ListMode.SELECT;
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadData();
            this.LoadLayout();
        }
        /// <summary>
        /// Load Layout
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Only one row can be selected, and only Choice and Close stay on the toolbar; new,
            // edit, delete and list editing are hidden.
            this.grid.ViewGrid.OptionsSelection.MultiSelect = false;
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.ChoiceEnable = true;
            this.toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            this.toolbar.CloseEnable = true;
            this.toolbar.CloseVisible = DevExpress.XtraBars.BarItemVisibility.Always;
        }
        #endregion

        #region methods

        #region Data

        public override void LoadData()
        {
            if (this.DataObject == null)
            {
                // The first object is built from the base list's TableName, not from table_Name.
                this.DataObject = new ListColumn(this.GARRERIAMain, this.TableName, true);
            }
            else
            {
                ((ListColumn)this.DataObject).table_Name = table_Name;
                this.DataObject.LoadData();
            }
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Leaves the detail form null for every call; isnew and id are ignored.
            frmDataEditDetail = null;
        }

        #endregion

        #region grid

        public override void BindGrid()
        {
            // Create Grid
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Set Locked
            grid.SetTextColumn(DataObject.GetFieldInfo("table_name"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("column_name"), false, false);
            // Bind Data
            grid.BindData();
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and scaling come from IntConstants lookups, and the form name and
        /// caption from one StringTable entry, with layout suspended around the changes.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(411464), IntConstants.ReadInt(411468));
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(411472), IntConstants.ReadInt(411476));
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(411480), IntConstants.ReadInt(411484));
            this.palBottom.Location = new System.Drawing.Point(IntConstants.ReadInt(411488), IntConstants.ReadInt(411492));
            this.palBottom.Size = new System.Drawing.Size(IntConstants.ReadInt(411496), IntConstants.ReadInt(411500));
            this.palRight.Location = new System.Drawing.Point(IntConstants.ReadInt(411504), IntConstants.ReadInt(411508));
            this.palRight.Size = new System.Drawing.Size(IntConstants.ReadInt(411512), IntConstants.ReadInt(411516));
            this.splitRight.Location = new System.Drawing.Point(IntConstants.ReadInt(411520), IntConstants.ReadInt(411524));
            this.splitRight.Size = new System.Drawing.Size(IntConstants.ReadInt(411528), IntConstants.ReadInt(411532));
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(411536), IntConstants.ReadFloat(411540));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(411544);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(411548), IntConstants.ReadInt(411552));
            this.Name = StringTable.Get(1104046);
            this.Text = StringTable.Get(1104046);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(411556) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(IntConstants.ReadInt(411560) != 0);
        }
        #endregion
    }
}

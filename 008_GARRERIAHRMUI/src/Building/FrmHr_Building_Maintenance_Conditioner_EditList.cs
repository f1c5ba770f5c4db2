/*
 * Shows one key's conditioner maintenance records in an editable grid. The constructor saves the
 * key and building id and name, then runs LoadData, ConfigGrid and LoadLayout in that order.
 * LoadData creates the data object on its first call and loads by key on later calls. BindGrid
 * builds the columns, and most of their flags come from IntConstants. LoadLayout, LayoutGrid and
 * the row-style handler then adjust editing, column order and cell colour.
 */
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.ShareUI.Common;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Resources;
using System;
using System.ComponentModel;

namespace GARRERIA.HRMUI.Building
{
    public class FrmHr_Building_Maintenance_Conditioner_EditList : FrmDataEditList
    {
        /// <summary>
        /// Key passed to LoadDataByFrkey and also copied onto the data object.
        /// </summary>
        private Guid _fr_key;
        /// <summary>
        /// Typed reference to DataObject. It is assigned only in the first branch of LoadData,
        /// which the else branch depends on.
        /// </summary>
        private Hr_Building_Maintenance_Conditioner _hr_Building_Maintenance_Conditioner;
        private IContainer components;

        /// <summary>
        /// Building id and name given to the constructor, copied onto the data object in LoadData.
        /// </summary>
        private string building_info_id = string.Empty;
        private string building_info_name = string.Empty;
        public FrmHr_Building_Maintenance_Conditioner_EditList()
        {
            InitializeComponent();
        }
        public FrmHr_Building_Maintenance_Conditioner_EditList(GARRERIAMain ftsmain, Guid mFr_key, string mBuilding_id, string mBuilding_name)
            : base(ftsmain)
        {
            building_info_id = string.Empty;
            building_info_name = string.Empty;
            // These fields are set before LoadData runs, because its else branch reads them.
            _fr_key = mFr_key;
            building_info_id = mBuilding_id;
            building_info_name = mBuilding_name;
            InitializeComponent();

            // Footer text is shown only when the configured integer is nonzero.
            ShowTextFooter = IntConstants.ReadInt(420992) != 0;
            // LoadData runs first so DataObject exists before the grid and layout steps.
            LoadData();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            // On the first call with no data object, it is only created and nothing is loaded.
            // Setting the key and building fields and loading by key happen only when LoadData
            // runs again with an existing object.
            if (DataObject == null)
            {
                DataObject = new Hr_Building_Maintenance_Conditioner(GARRERIAMain);
                _hr_Building_Maintenance_Conditioner = (Hr_Building_Maintenance_Conditioner)DataObject;
            }
            else
            {
                _hr_Building_Maintenance_Conditioner.fr_key = _fr_key;
                _hr_Building_Maintenance_Conditioner.building_id = building_info_id;
                _hr_Building_Maintenance_Conditioner.building_name = building_info_name;
                _hr_Building_Maintenance_Conditioner.LoadDataByFrkey(_fr_key);
            }
        }

        public override void BindGrid()
        {
            // The grid is built from the data object's dataset, table and table name, so it needs
            // DataObject to be set.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Each text column takes two boolean flags, each true when its configured integer is
            // nonzero.
            grid.SetTextColumn(DataObject.GetFieldInfo("fr_key"), IntConstants.ReadInt(420832) != 0, IntConstants.ReadInt(420836) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("building_id"), IntConstants.ReadInt(420840) != 0, IntConstants.ReadInt(420844) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("date_in"), "", "");

            grid.SetTextColumn(DataObject.GetFieldInfo("previous"), IntConstants.ReadInt(420848) != 0, IntConstants.ReadInt(420852) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("previous_at"), IntConstants.ReadInt(420856) != 0, IntConstants.ReadInt(420860) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("previous_power"), IntConstants.ReadInt(420864) != 0, IntConstants.ReadInt(420868) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("previous_location"), IntConstants.ReadInt(420872) != 0, IntConstants.ReadInt(420876) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("date_out"), "", "");

            grid.SetTextColumn(DataObject.GetFieldInfo("vat"), IntConstants.ReadInt(420880) != 0, IntConstants.ReadInt(420884) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("isvat"));

            grid.SetTextColumn(DataObject.GetFieldInfo("note"), IntConstants.ReadInt(420888) != 0, IntConstants.ReadInt(420892) != 0);

            // Hooks per-cell styling before the data is bound.
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Base layout runs first, then these per-column edit settings are applied after it.
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns["fr_key"].OptionsColumn.AllowEdit = IntConstants.ReadInt(420896) != 0;
            grid.ViewGrid.Columns["building_id"].OptionsColumn.AllowEdit = IntConstants.ReadInt(420900) != 0;
            grid.ViewGrid.Columns["note"].OptionsColumn.AllowEdit = IntConstants.ReadInt(420904) != 0;
        }
       
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Column positions come from configured integers.
            grid.ViewGrid.Columns["date_in"].VisibleIndex = IntConstants.ReadInt(420908);
            grid.ViewGrid.Columns["previous"].VisibleIndex = IntConstants.ReadInt(420912);
        }

        void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Only rows whose handle is at or above the configured threshold are styled.
                if (e.RowHandle >= IntConstants.ReadInt(420916))
                {
                    switch (e.Column.FieldName)
                    {
                        case "vat":
                            // A vat cell is coloured only when its value is neither null nor the
                            // string.Empty instance. The colour is parsed from a string-table
                            // entry.
                            if (e.CellValue != (object)string.Empty && e.CellValue != null)
                                e.Appearance.BackColor = Functions.String2Color(StringTable.Get(11055));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in styling are handed to the exception manager instead of escaping the
                // paint event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Form types for a table name are looked up through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Both record overrides behave exactly as the base methods.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
        }

        public override void NewRecord()
        {
            base.NewRecord();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the component container only on explicit disposal, then the base cleans
                // up.
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region InitializeComponent
		/// <summary>
		/// Sizes the inherited panels. groupGrid starts at y 245, directly below the 245-high
		/// groupBox, and the client area is 994 by 731.
		/// </summary>
		private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 245);
            this.groupGrid.Size = new System.Drawing.Size(988, 481);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(988, 245);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(994, 5);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(994, 240);
            // 
            // FrmHr_Building_Maintenance_Conditioner_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 731);
            this.Name = "Hr_Building_Maintenance_Conditioner";
            this.Text = "Cấu hình, dải thông gió";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

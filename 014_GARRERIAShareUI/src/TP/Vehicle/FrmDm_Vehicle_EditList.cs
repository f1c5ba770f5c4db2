/*
 * A vehicle catalog edit list built on FrmDataEditList. LoadData puts a Dm_Vehicle object in
 * DataObject, and BindGrid then builds the grid from that object's DataSet: a text column for the
 * vehicle id and lookup combos filled from related tables in the same DataSet or from the engine
 * type list. The two GetFrmDic overrides pass a table name to GetTypeDic to get the form type used
 * for that table.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.TP.Vehicle;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.TP.Vehicle
{
   /// <summary>
   /// Danh mục phương tiện
   /// </summary>
    public class FrmDm_Vehicle_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only builds the controls. Grid setup and layout loading happen only in the constructor
        /// that takes GARRERIAMain.
        /// </summary>
        public FrmDm_Vehicle_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Vehicle_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            // ConfigGrid runs before LoadLayout, so the grid exists when the saved layout is
            // loaded.
            ConfigGrid();
            LoadLayout();
        }
        public override void LoadData()
        {
              
            // BindGrid reads DataSet, DataTable and field info from DataObject, so this must have
            // run before BindGrid is called.
            this.DataObject = new Dm_Vehicle(GARRERIAMain);
        }
        /// <summary>
        /// gắn form danh mục, bảng.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            // The result depends only on the table name given, not on this form's own table.
            return GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// gắn form danh mục, dữ liệu.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("VEHICLE_ID"), true);

            // The lookup tables are looked up by name in DataObject.DataSet. If the Dm_Vehicle
            // object does not load a table with that name, DataSet.Tables returns null for it.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_ID"),
                                     DataObject.DataSet.Tables["DM_VEHICLE_TYPE"],
                                     "VEHICLE_TYPE_NAME", "VEHICLE_TYPE_ID", ComboComType.NameOnly, true);

            // Engine type choices come from a list built from GARRERIAMain, not from a table in
            // this DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ENGINE_TYPE"),
                                        Engine_Type.GetEngine_TypeList(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VEHICLE_TEAM_ID"),
                                     DataObject.DataSet.Tables["DM_ORGANIZATION"],
                                     "ORGANIZATION_NAME", "ORGANIZATION_ID", ComboComType.NameOnly, true);


            grid.SetTextColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_ID"), false);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VEHICLE_QUALITY_ID"),
                                   DataObject.DataSet.Tables["DM_VEHICLE_QUALITY"],
                                   "VEHICLE_QUALITY_NAME", "VEHICLE_QUALITY_ID", ComboComType.NameOnly, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_HIRE_OUTSIDE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);

            grid.SetComboMultiColumn(DataObject.GetFieldInfo("VEHICLE_TYPE_OF_ID"),
                                       DataObject.DataSet.Tables["DM_VEHICLE_TYPE_OF"],
                                       "VEHICLE_TYPE_OF_NAME", "VEHICLE_TYPE_OF_ID", ComboComType.NameOnly, true);
            // All column setup is done before BindData, so the data is bound with the final set of
            // column editors.
            grid.BindData();
            
        }
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it can be null here, and the null
            // check prevents a null dereference on dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Sets sizes and positions only for controls inherited from the base form, such as
        /// groupGrid, groupBox and split.
        /// </summary>
        private void InitializeComponent()
        {
            groupGrid.BeginInit();
            groupGrid.SuspendLayout();
            groupBox.BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Size = new System.Drawing.Size(752, 442);
            // 
            // groupBox
            // 
            groupBox.Location = new System.Drawing.Point(0, 468);
            groupBox.Size = new System.Drawing.Size(752, 35);
            // 
            // split
            // 
            split.Size = new System.Drawing.Size(6, 442);
            // 
            // FrmDm_Vehicle_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 503);
            this.Name = "FrmDm_Vehicle_EditList";
            this.Text = "FrmDM_VEHICLE_EditList";
            groupGrid.EndInit();
            groupGrid.ResumeLayout(false);
            groupBox.EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}

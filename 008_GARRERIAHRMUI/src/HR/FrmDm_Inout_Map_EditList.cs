/*
 * Edits Dm_Inout_Map rows directly in a grid. The constructor that takes the main object calls
 * LoadData, then ConfigGrid and LoadLayout. The first LoadData creates the data object and keeps a
 * typed reference to it in map. Later calls reload the data through that reference instead of
 * creating a new object.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using Resources;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Inout_Map_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// A typed reference to the same object as DataObject. It is set only on the first
        /// LoadData.
        /// </summary>
        private Dm_Inout_Map map;
        private System.ComponentModel.IContainer components;

        public FrmDm_Inout_Map_EditList()
        {
            InitializeComponent();
        }
        public FrmDm_Inout_Map_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            LoadData();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            // The else branch uses map, so DataObject must have been created by this branch first.
            if (DataObject == null)
            {
                DataObject = new Dm_Inout_Map(GARRERIAMain, true);
                map = (Dm_Inout_Map)DataObject;
            }
            else
                map.LoadData();
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Every text column can be edited and deleted. Unlike the mission purpose list,
            // nothing depends on the form's mode.
            grid.SetTextColumn(DataObject.GetFieldInfo("Authentication_Code"), allowEdit: true, allowDelete: true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Type_Name"), allowEdit: true, allowDelete: true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), allowEdit: true, allowDelete: true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Lock"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Authentication_Name"), allowEdit: true, allowDelete: true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Table_Name"), allowEdit: true, allowDelete: true);
            grid.BindData();
        }

        /// <summary>
        /// Dictionary list forms come from the shared UI lookup, while edit-detail forms come from
        /// the HRM lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(480020), IntConstants.ReadInt(480024));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(480028));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(480032), IntConstants.ReadInt(480036));
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(480040), IntConstants.ReadInt(480044));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(480048), IntConstants.ReadInt(480052));
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(480056), IntConstants.ReadInt(480060));
            // 
            // FrmDm_Inout_Map_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(480064), IntConstants.ReadFloat(480068));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(480072);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(480076), IntConstants.ReadInt(480080));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(480084), IntConstants.ReadInt(480088), IntConstants.ReadInt(480092), IntConstants.ReadInt(480096));
            this.Name = StringTable.Get(1464381);
            this.Text = StringTable.Get(1464381);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(480100) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(IntConstants.ReadInt(480104) != 0);
        }
    }
}

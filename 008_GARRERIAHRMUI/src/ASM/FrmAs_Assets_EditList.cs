/*
 * Shows assets in an editable grid, with the data, column setup and layout passing through
 * overrides of FrmDataEditList. LoadData creates the asset business object, filters it to rows
 * whose Def_Del is 0 and fills its DataSet. BindGrid builds the grid from that DataSet and turns
 * fields into text, number, date, check or multi-column combo columns. Most combos draw their
 * lookup rows from other tables in the same DataSet, so BindGrid needs LoadData to have run first.
 * The two GetFrmDic overrides pass a lookup table's name to GetTypeDic to get the form type for
 * that table.
 */
using System;
using System.Drawing;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// frm danh sách tài sản  
    /// </summary>
    public class FrmAs_Assets_EditList : FrmDataEditList
    {
        /// <summary>
        /// Holds components created by this form; Dispose releases them only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets up the controls only, without the grid setup, footer text or layout loading that
        /// the other constructor does.
        /// </summary>
        public FrmAs_Assets_EditList()
        {
            InitializeComponent();
        }

        public FrmAs_Assets_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            // Controls are created first because ConfigGrid and LoadLayout work on the grid and
            // group controls that InitializeComponent configures.
            InitializeComponent();
            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
        }
       

        public override void LoadData()
        {
            // Replaces any earlier business object, so each call starts from a fresh object and
            // DataSet.
            DataObject = new GARRERIA.HRMBusiness.ASM.As_Assets(GARRERIAMain, true);
            // Set before LoadData so the load uses it, keeping rows whose Def_Del is not 0 out of
            // the list.
            DataObject.Condittion = "Expr_DEL.Def_Del=0";
            DataObject.LoadData();
        }

        public override void BindGrid()
        {

            //Create Grid
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Code, name and barcode are shown as plain text columns with both flags set to false.
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.code), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.name), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.barCode), false, false);
            //group 
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.IdGroup), DataObject.DataSet.Tables[TableName.As_Assets_Group], AffectColumn.Name, FieldInfos.IdGroup);
            // The combo lists rows from the As_Asset_type table in the loaded DataSet, shows their
            // Name and stores IDAssets_Type.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.IDAssets_Type), DataObject.DataSet.Tables[TableName.As_Asset_type], AffectColumn.Name, FieldInfos.IDAssets_Type);
            // Unlike the status combo that follows, these choices come from a list built by
            // As_Rotation_Assets_Status_Manager rather than from a table in the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.status),
               GARRERIA.HRMBusiness.ASM.As_Rotation_Assets_Status_Manager.Get_Status_Assets(this.GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.IDStatus), DataObject.DataSet.Tables[TableName.As_Assets_Status], AffectColumn.Name, FieldInfos.IDStatus);

            //don bi
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.IDPacking), DataObject.DataSet.Tables[TableName.As_First_Assets_Equipment_Packaging], AffectColumn.Name, FieldInfos.IDPacking);

            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfos.Distance));
            // Packaging units show their Code rather than their Name in the cell.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.IDGoodsPackagingUnit), DataObject.DataSet.Tables[TableName.Md_GoodsUnit], AffectColumn.Code, FieldInfos.IDGoodsPackagingUnit);
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfos.Volume));
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfos.activationdate));
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfos.ProductionDate));
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.ProductId));
            // The combo's value member here is Id, not a field name as in the combos above.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.IdIrregularType), DataObject.DataSet.Tables[TableName.Hr_Irregular_Type], AffectColumn.Name, ValueMember.Id);
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.ProductionYear), false, false);

            // Passed to the organization combos below so that they display names only.
            Base.Controls.ComboComType type = Base.Controls.ComboComType.NameOnly;

            // DataTable.Copy gives the combo its own table, so the shared organization table held
            // by GARRERIAMain is not bound to this grid.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.ECOrganizationId), this.GARRERIAMain.TablePr_Hr_Organization.Copy(), AffectColumn.Name, FieldInfos.ECOrganizationId, type);

            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.mendingcost), false, false);


            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.IDSuplier), DataObject.DataSet.Tables[TableName.Md_Supplier], AffectColumn.Name, FieldInfos.IDSuplier);
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfos.Buydate));
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.inventorycode), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.GarantExpireDay), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.GuaranteeUsingDay), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.InsurancePostID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.InsuaranceExpireDay), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfos.InsurationUsingDay));
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfos.OverallQuantity));
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfos.WorkingQuantity));
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfos.UnmamagedQuantity));
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfos.LostQuantity));

            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfos.InventoryDate));
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfos.FollowupDate));

            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfos.Recentlyintvdate));

            grid.SetCheckColumn(DataObject.GetFieldInfo(FieldInfos.flagquality));
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfos.LastinvDate));
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.note), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.mendingcost), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(FieldInfos.flagrepair));
            //multi chon phong ban
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.IdOrg), GARRERIAMain.TableDm_Organization.Copy(), AffectColumn.Name, FieldInfos.IdOrg, type);



            grid.SetCheckColumn(DataObject.GetFieldInfo(FieldInfos.flagrollup));
            grid.SetCheckColumn(DataObject.GetFieldInfo(FieldInfos.flagupaudit));
            grid.SetDateColumn(DataObject.GetFieldInfo(FieldInfos.datemortgage));

            // Termination projects show their Code and store their Id.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.terminationid), DataObject.DataSet.Tables[TableName.Hr_Terminationpproject], AffectColumn.Code, ValueMember.Id);
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfos.Valueterminate));
            grid.SetTextColumn(DataObject.GetFieldInfo(FieldInfos.IdOrg), false, false);

            grid.SetCheckColumn(DataObject.GetFieldInfo(FieldInfos.withdrawal));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.IDDepartment), DataObject.DataSet.Tables[TableName.Hr_Department], AffectColumn.Name, FieldInfos.IDDepartment);
            // Depreciation methods come from a list built by AssetTransaction_Type_List, not from
            // the DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(FieldInfos.IDDepMethod)
                , GARRERIA.HRMBusiness.ASM.AssetTransaction_Type_List.GetDepreciationMethodList(this.GARRERIAMain));
            grid.SetNumberColumn(DataObject.GetFieldInfo(FieldInfos.Period));


            // Called only after every column is configured, so the grid binds with the column
            // types set above.
            grid.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Set after base.LoadLayout, so whatever layout the base applies, the note column ends
            // up read-only.
            this.grid.ViewGrid.Columns[FieldInfos.note].OptionsColumn.AllowEdit = false;
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Returns the form type that GetTypeDic maps to this table's list form.
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Returns the form type that GetTypeDic maps to this table's edit-detail form.
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer, when
            // managed objects may already be gone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case so the base form releases its own controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes, scaling and the form's name and caption are read from the resource
        /// tables by number. The BeginInit/EndInit and Suspend/ResumeLayout pairs group the changes
        /// so layout is applied once at the end.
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
            ((DevExpress.XtraEditors.XtraScrollableControl)this.groupGrid).Appearance.BackColor = SystemColors.Control;
            ((DevExpress.XtraEditors.XtraScrollableControl)this.groupGrid).Appearance.Options.UseBackColor = global::Resources.IntConstants.ReadInt(724824) != 0;
            this.groupGrid.Location = new Point(global::Resources.IntConstants.ReadInt(724828), global::Resources.IntConstants.ReadInt(724832));
            this.groupGrid.Size = new Size(global::Resources.IntConstants.ReadInt(724836), global::Resources.IntConstants.ReadInt(724840));
            // 
            // groupBox
            // 
            this.groupBox.Size = new Size(global::Resources.IntConstants.ReadInt(724844), global::Resources.IntConstants.ReadInt(724848));
            // 
            // split
            // 
            this.split.Size = new Size(global::Resources.IntConstants.ReadInt(724852), global::Resources.IntConstants.ReadInt(724856));
            // 
            // groupTop
            // 
            this.groupTop.Size = new Size(global::Resources.IntConstants.ReadInt(724860), global::Resources.IntConstants.ReadInt(724864));
            // 
            // FrmAs_Assets_EditList
            // 
            this.AutoScaleDimensions = new SizeF(global::Resources.IntConstants.ReadFloat(724868), global::Resources.IntConstants.ReadFloat(724872));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)global::Resources.IntConstants.ReadInt(724876);
            this.ClientSize = new Size(global::Resources.IntConstants.ReadInt(724880), global::Resources.IntConstants.ReadInt(724884));
            this.Name = global::Resources.StringTable.Get(2296729);
            this.Text = global::Resources.StringTable.Get(2296729);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(global::Resources.IntConstants.ReadInt(724888) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(global::Resources.IntConstants.ReadInt(724892) != 0);
        }

    }

}

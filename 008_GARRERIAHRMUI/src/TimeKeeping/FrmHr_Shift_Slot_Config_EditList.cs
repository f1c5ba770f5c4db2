/*
 * A shift-slot configuration screen in Windows Forms, built on the shared edit-list base form.
 * LoadData assigns DataObject, and BindGrid then reads that object's DataSet, so LoadData must run
 * first. BindGrid builds an editor for each column, with lookup combos for shift and slot code and
 * time editors for the slot times. The two type-lookup overrides map a table name to dictionary
 * list and edit-detail form types.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;



namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Shift_Slot_Config_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        #region Construction
        /// <summary>
        /// Runs only the designer setup. The footer, grid configuration and saved layout are not
        /// applied, and no main object reaches the base form.
        /// </summary>
        public FrmHr_Shift_Slot_Config_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Shift_Slot_Config_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {


            InitializeComponent();
            // These steps follow InitializeComponent, so the designer-created groups already exist
            // when grid setup and the saved layout run.
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
	        
        }
        #endregion



        #region Method Methods
        public override void BindGrid()
        {
            // The grid is created first because every column call below looks up its field on this
            // same DataObject.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
        
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.COMPANY_ID), true, false);
            // Shows SHIFT_NAME but stores SHIFT_ID, reading from the shift config table that must
            // already be loaded in the same DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.SHIFT_ID), DataObject.DataSet.Tables[Hr_Shift_Config.TABLE], Hr_Shift_Config_Field.SHIFT_NAME, Hr_Shift_Config_Field.SHIFT_ID, ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.START_DATE), string.Empty, string.Empty);
            // The slot-code choices are fetched through the main object each time the grid is
            // bound.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.SHIFT_SLOT_CODE), Hr_Shift_Slot_Config.GetSlotCode(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.SHIFT_SLOT_NAME), false, false);
            // All four time columns share the single FRMTIME format from the builder.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.FROM_TIME), Hr_Shift_Slot_Config_Builder.FRMTIME);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.TO_TIME), Hr_Shift_Slot_Config_Builder.FRMTIME);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.MID_START), Hr_Shift_Slot_Config_Builder.FRMTIME);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.MID_END), Hr_Shift_Slot_Config_Builder.FRMTIME);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.IS_OTHER_DAY));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.USER_ID), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.INP_DATE), string.Empty, string.Empty);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.ACTIVE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.INP_USER), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Shift_Slot_Config_Field.IS_DEFAULT));
            // Binding comes last, after every column editor has been assigned.
            grid.BindData();
        }
        
        public override void LoadData()
        {
	        // Replaces any earlier data object, so grid columns must be bound again against the
	        // new DataSet.
	        DataObject = new Hr_Shift_Slot_Config(GARRERIAMain, false);
        }
		
		/// <summary>
		/// List forms resolve through the shared common lookup, while edit-detail forms resolve
		/// through the HRM-specific lookup.
		/// </summary>
		public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes, scaling and the caption are read from resource constants by numeric
        /// key, and Name and Text share one string entry.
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
            this.groupGrid.Location = new Point(Resources.IntConstants.ReadInt(255196), Resources.IntConstants.ReadInt(255200));
            this.groupGrid.Size = new Size(Resources.IntConstants.ReadInt(255204), Resources.IntConstants.ReadInt(255208));
            // 
            // groupBox
            // 
            this.groupBox.Location = new Point(Resources.IntConstants.ReadInt(255212), Resources.IntConstants.ReadInt(255216));
            this.groupBox.Size = new Size(Resources.IntConstants.ReadInt(255220), Resources.IntConstants.ReadInt(255224));
            // 
            // split
            // 
            this.split.Size = new Size(Resources.IntConstants.ReadInt(255228), Resources.IntConstants.ReadInt(255232));
            // 
            // groupTop
            // 
            this.groupTop.Size = new Size(Resources.IntConstants.ReadInt(255236), Resources.IntConstants.ReadInt(255240));
            // 
            // FrmHr_Shift_Slot_Config_EditList
            // 
            this.AutoScaleDimensions = new SizeF(Resources.IntConstants.ReadFloat(255244), Resources.IntConstants.ReadFloat(255248));
            this.AutoScaleMode = (AutoScaleMode)Resources.IntConstants.ReadInt(255252);
            this.ClientSize = new Size(Resources.IntConstants.ReadInt(255256), Resources.IntConstants.ReadInt(255260));
            this.Name = Resources.StringTable.Get(677950);
            this.Text = Resources.StringTable.Get(677950);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(Resources.IntConstants.ReadInt(255264) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(Resources.IntConstants.ReadInt(255268) != 0);
        }
        #endregion

	
    }
        

}

/*
 * Shows mission purpose records in a grid list form bound to the "Dm_Hr_Mission_Purpose" table.
 * The constructor that takes the main object binds the grid, configures it and loads its saved
 * layout, in that order. The form's mode decides two things: how LoadData builds the data object,
 * and whether the text columns can be edited or deleted. Editing a row opens a detail form that
 * receives the same mode.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using Resources;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Hr_Mission_Purpose_List : GARRERIA.Base.Forms.FrmDataList
    {
        private System.ComponentModel.IContainer components;

        public FrmDm_Hr_Mission_Purpose_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BindGrid reads DataObject, so DataObject must already exist before this constructor body
        /// calls BindGrid.
        /// </summary>
        public FrmDm_Hr_Mission_Purpose_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Hr_Mission_Purpose")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            // EditSystem mode builds the object over the form's current DataSet and TableName.
            // Other modes build it from GARRERIAMain alone.
            if (this.Mode == emFormMode.EditSystem)
                DataObject = new Dm_Hr_Mission_Purpose(GARRERIAMain, DataSet, TableName);
            else
                DataObject = new Dm_Hr_Mission_Purpose(GARRERIAMain);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Code, names and Note can be edited and deleted only when the mode is not EditSystem.
            grid.SetTextColumn(DataObject.GetFieldInfo("Mission_Purpose_Code"), allowEdit: this.Mode != emFormMode.EditSystem, allowDelete: this.Mode != emFormMode.EditSystem);
            grid.SetTextColumn(DataObject.GetFieldInfo("Mission_Purpose_Name"), allowEdit: this.Mode != emFormMode.EditSystem, allowDelete: this.Mode != emFormMode.EditSystem);
            grid.SetTextColumn(DataObject.GetFieldInfo("Mission_Purpose_Name2"), allowEdit: this.Mode != emFormMode.EditSystem, allowDelete: this.Mode != emFormMode.EditSystem);
            // Lock is a check column and gets no mode-based edit or delete flags.
            grid.SetCheckColumn(DataObject.GetFieldInfo("Lock"));
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), allowEdit: this.Mode != emFormMode.EditSystem, allowDelete: this.Mode != emFormMode.EditSystem);
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes whether the row is new, whether the form is in EditSystem mode, the row id
            // and the list's Condition to the detail form.
            frmDataEditDetail = new FrmDm_Hr_Mission_Purpose_EditDetail(GARRERIAMain, this, isnew, this.Mode == emFormMode.EditSystem, id, Condition);
        }

        /// <summary>
        /// Looks up the dictionary edit-list form type by table name through the HRM lookup.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        protected override void LayoutGrid()
        {
            // Runs the base layout first, then places the code column first and the name column
            // second.
            base.LayoutGrid();
            grid.ViewGrid.Columns["Mission_Purpose_Code"].VisibleIndex = 0;
            grid.ViewGrid.Columns["Mission_Purpose_Name"].VisibleIndex = 1;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing, then lets the base class
            // release its own resources.
            if (disposing && components != null)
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
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.ReadInt(479864), IntConstants.ReadInt(479868));
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = IntConstants.ReadInt(479872) != 0;
            this.palMain.Size = new System.Drawing.Size(IntConstants.ReadInt(479876), IntConstants.ReadInt(479880));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(479884), IntConstants.ReadInt(479888));
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(479892);
            this.palBottom.Location = new System.Drawing.Point(IntConstants.ReadInt(479896), IntConstants.ReadInt(479900));
            this.palBottom.Size = new System.Drawing.Size(IntConstants.ReadInt(479904), IntConstants.ReadInt(479908));
            // 
            // palRight
            // 
            this.palRight.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(479912);
            this.palRight.Location = new System.Drawing.Point(IntConstants.ReadInt(479916), IntConstants.ReadInt(479920));
            this.palRight.Size = new System.Drawing.Size(IntConstants.ReadInt(479924), IntConstants.ReadInt(479928));
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(IntConstants.ReadInt(479932), IntConstants.ReadInt(479936));
            this.splitRight.Size = new System.Drawing.Size(IntConstants.ReadInt(479940), IntConstants.ReadInt(479944));
            // 
            // FrmDm_Hr_Mission_Purpose_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(479948), IntConstants.ReadFloat(479952));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(479956);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(479960), IntConstants.ReadInt(479964));
            this.Name = StringTable.Get(1464255);
            this.Text = StringTable.Get(1464145);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.ReadInt(479968) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(IntConstants.ReadInt(479972) != 0);
        }
    }
}

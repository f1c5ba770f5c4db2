/*
 * Shows extremely-heavy-work records in a grid on top of the shared data-list form. The data
 * object supplies the dataset and field info, and BindGrid turns the ID, name, Flag and
 * Description fields into columns. LayoutGrid then puts the ID and name first. Opening a row or
 * adding one creates the matching detail form, passing along this list's condition.
 */
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Extremely_Heavy_Work_List : Base.Forms.FrmDataList
    {
        #region Create code
        private IContainer components = null;
        public FrmDm_Extremely_Heavy_Work_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Setup runs in order: controls first, then columns bound to the data object, then grid
        /// settings, and finally the saved layout.
        /// </summary>
        public FrmDm_Extremely_Heavy_Work_List(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, Languages.Dm_Extremely_Heavy_Work)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }
        public override void LoadData()
        {
            // In SELECT mode the data object works over the DataSet and TableName this form
            // already holds; in any other mode it creates its own.
            if (Mode == ListMode.SELECT)
                DataObject = new Dm_Extremely_Heavy_Work(GARRERIAMain, DataSet, TableName);
            else
                DataObject = new Dm_Extremely_Heavy_Work(GARRERIAMain);
        }
        public override void BindGrid()
        {
            //Create Grid
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ExtremelyHeavyWorkID"), true, false);
            this.grid.SetTextColumn(DataObject.GetFieldInfo("ExtremelyHeavyWorkName"), true, false);
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("Flag"));
            this.grid.SetTextColumn(DataObject.GetFieldInfo("Description"), false, false);
            this.grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // SaveandClose is always passed as false here. The detail form starts a new record
            // when isnew is true and otherwise loads the row for id.
            this.frmDataEditDetail = new FrmDm_Extremely_Heavy_Work_EditDetail(GARRERIAMain, this, isnew, false, id, Condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        protected override void LayoutGrid()
        {
            // The base layout runs first, so these two indexes take effect after whatever it
            // applied, keeping ID then name in front.
            base.LayoutGrid();
            this.grid.ViewGrid.Columns["ExtremelyHeavyWorkID"].VisibleIndex = 0;
            this.grid.ViewGrid.Columns["ExtremelyHeavyWorkName"].VisibleIndex = 1;
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }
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
            this.toolbar.Size = new System.Drawing.Size(800, 38);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(1100, 138);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(820, 157);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 295);
            this.palBottom.Size = new System.Drawing.Size(820, 0);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(820, 157);
            this.palRight.Size = new System.Drawing.Size(178, 138);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(817, 157);
            this.splitRight.Size = new System.Drawing.Size(3, 138);
            // 
            // FrmDm_Extremely_Heavy_Work_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 456);
            this.Name = "FrmDm_Extremely_Heavy_Work_List";
            this.Text = "Dm_Extremely_Heavy_WorkList";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

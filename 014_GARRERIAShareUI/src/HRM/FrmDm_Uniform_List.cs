/*
 * Browse and selection list for uniform records. The one-argument constructor opens the DM_UNIFORM
 * table for browsing. The six-argument one passes a caller's DataSet, table, condition, value and
 * empty-allowed flag to the base, and it also calls ConfigAction. LoadData picks the data source
 * by Mode and BindGrid defines the grid columns. Opening a record creates a
 * FrmDm_Uniform_EditDetail with this list as its parent, and LayoutGrid fixes the ID and name as
 * the first two visible columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using GARRERIA.Base;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
using DevExpress.XtraBars;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Uniform_List : Base.Forms.FrmDataList
    {
        private System.ComponentModel.IContainer components;

        public FrmDm_Uniform_List()
        {
            InitializeComponent();
        }

        public FrmDm_Uniform_List(Base.Systems.GARRERIAMain ftsmain):base(ftsmain,"DM_UNIFORM")
        {
            InitializeComponent();

            // BindGrid reads DataObject, so it must already be assigned when the constructor
            // reaches it; grid configuration and layout come after the columns exist.
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
        }

        public FrmDm_Uniform_List(Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty):base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();

            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        #region Methods
        public override void LoadData()
        {
            // In SELECT mode the business object works on the DataSet and table handed in by the
            // caller; otherwise it builds its own.
            if (this.Mode == Base.Classes.ListMode.SELECT)
            {
                this.DataObject = new ShareBusiness.HR.Dm_Uniform(this.GARRERIAMain, this.DataSet, this.TableName);
            }
            else
            {
                this.DataObject = new ShareBusiness.HR.Dm_Uniform(this.GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("UNIFORM_ID"), true);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("UNIFORM_NAME"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("UNIFORM_NAME_SHORT"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMMENTS"), false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TIME_EXPIRED"), 0);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("UNIT_PRICE"), 1);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("COST_ASSISTANCE"), 1);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("MONEY_DEPOSIT"), 1);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ACTIVE"));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("USER_ID"), false);

            this.grid.BindData();
        }

        /// <summary>
        /// Passes this list as parent, true for SaveandClose and the list's Condition; isnew and id
        /// come from the caller and decide whether the detail form starts a blank record or loads
        /// the record with that id.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Uniform_EditDetail(this.GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        #endregion
        
        #region Events

        protected override void LayoutGrid()
        {
            // The base layout runs first so these two positions override it: UNIFORM_ID becomes
            // visible column 0 and UNIFORM_NAME column 1.
            base.LayoutGrid();
            this.grid.ViewGrid.Columns["UNIFORM_ID"].VisibleIndex = 0;
            this.grid.ViewGrid.Columns["UNIFORM_NAME"].VisibleIndex = 1;
             
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container only on explicit disposal, then defers to the base.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.toolbar.Size = new System.Drawing.Size(473, 26);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(473, 176);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 176);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Location = new System.Drawing.Point(0, 202);
            this.palBottom.Size = new System.Drawing.Size(473, 100);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(306, 0);
            this.palRight.Size = new System.Drawing.Size(167, 176);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(301, 0);
            this.splitRight.Size = new System.Drawing.Size(5, 176);
            // 
            // FrmDm_Uniform_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 302);
            this.Name = "FrmDm_Uniform_List";
            this.Text = "Danh mục đồng phục";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

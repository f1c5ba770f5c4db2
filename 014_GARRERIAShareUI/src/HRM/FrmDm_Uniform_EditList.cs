/*
 * Grid form for editing uniform records in place. LoadData supplies a Dm_Uniform business object,
 * and BindGrid builds the grid from that object's DataSet with one column per field. LoadLayout
 * then locks the USER_ID column. The constructor hides the text footer, configures the grid and
 * loads the layout.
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
    public class FrmDm_Uniform_EditList : Base.Forms.FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        public FrmDm_Uniform_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Uniform_EditList(Base.Systems.GARRERIAMain ftsmain):base(ftsmain)
        {
            InitializeComponent();

            this.ShowTextFooter = false;
            this.ConfigGrid();
            this.LoadLayout();
        }

        #region Methods

        public override void LoadData()
        {
            this.DataObject = new ShareBusiness.HR.Dm_Uniform(this.GARRERIAMain);
        }

        /// <summary>
        /// Creates the grid over DataObject's table before any column is set, and calls BindData
        /// only after all ten columns are configured; UNIFORM_ID is the one text column given true,
        /// and TIME_EXPIRED takes a different number setting from the three amount columns.
        /// </summary>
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

        public override void LoadLayout(Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // USER_ID is shown but read-only; the lookup by field name depends on BindGrid having
            // added that column to the view.
            this.grid.ViewGrid.Columns["USER_ID"].OptionsColumn.AllowEdit = false;   
        }

        /// <summary>
        /// Both lookups hand the table name to Common.GetTypeDic and return the form Type it gives
        /// back.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is disposed only on an explicit Dispose, never from a
            // finalizer.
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
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Size = new System.Drawing.Size(763, 337);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(763, 70);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 337);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(763, 70);
            // 
            // FrmDm_Uniform_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 503);
            this.Name = "FrmDm_Uniform_EditList";
            this.Text = "Danh mục đồng phục";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

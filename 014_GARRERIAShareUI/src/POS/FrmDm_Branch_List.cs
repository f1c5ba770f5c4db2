/*
 * Lookup list for Dm_Branch records that can also run in a select mode against a DataSet supplied
 * by the caller. Each working constructor runs InitializeComponent, BindGrid, ConfigGrid,
 * ConfigAction and LoadLayout in that order, so the grid columns exist before configuration and
 * layout. LoadData picks the data source by Mode. BindGrid shows ACTIVE as a check column plus
 * eleven text columns, and GetfrmDataEditDetail builds FrmDm_Branch_EditDetail for a new or
 * existing record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Branch_List : FrmDataList
    {
        #region Construction/Intialization/Dispose        
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Runs only InitializeComponent; no data object or grid is set up here.
        /// </summary>
        public FrmDm_Branch_List()
        {
            InitializeComponent();
        }
        public FrmDm_Branch_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Branch")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// This select constructor hands the DataSet, condition, value and allowempty flag to the
        /// base, together with the fixed table name "Dm_Branch".
        /// </summary>
        public FrmDm_Branch_List(GARRERIAMain ftsmain, DataSet ds, string tablename, String condition, string val, bool allowempty)
            : base(ftsmain, ds, "Dm_Branch", condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion
        #region Private Event Methods 
        #endregion
        #region Overriden Methods
        public override void LoadData()
        {
            // In SELECT mode the data object wraps the form's DataSet, so the list shows the
            // caller's rows. In every other mode it is built from the main object alone.
            if (Mode == ListMode.SELECT)
                DataObject = new GARRERIA.ShareBusiness.POS.Dm_Branch(GARRERIAMain, DataSet);
            else
                DataObject = new GARRERIA.ShareBusiness.POS.Dm_Branch(GARRERIAMain);
        }
        public override void BindGrid()
        {
            // Unlike the edit list, this grid is named by the form's TableName rather than by
            // DataObject.TableName.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LABEL_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LABEL_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("AGENT_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("API_LINK"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("API_USER_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("API_PASS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SEC_USER_ID"), false);
            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, Object id)
        {
            // Stores a new detail form in frmDataEditDetail. It passes this list as the parent,
            // the isnew flag and record id, true for save-and-close, and the list's Condition.
            frmDataEditDetail = new FrmDm_Branch_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// InitializeComponent here never assigns components, so the field stays null and only the
        /// base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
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
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(699, 389);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 389);
            // 
            // FrmDm_Branch_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 515);
            this.Name = "FrmDm_Branch_List";
            this.Text = "Danh mục Branch";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}

/*
 * Editable grid form for the Dm_Pump business object, built the same way as the branch edit list.
 * LoadData creates the data object, and BindGrid depends on it to add an ACTIVE check column and
 * four text columns before binding. Related list and detail form types come from GetTypeDic by
 * table name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Pump_EditList : FrmDataEditList
    {
        #region Construction/Intialization/Dispose        
        private System.ComponentModel.IContainer components;
        public FrmDm_Pump_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Turns the footer text off, configures the grid and loads the saved layout. The
        /// parameterless constructor above skips all of this.
        /// </summary>
        public FrmDm_Pump_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }
        #endregion
        #region Private Event Methods 
        #endregion
        #region Overriden Methods
        public override void LoadData()
        {
            DataObject = new GARRERIA.ShareBusiness.POS.Dm_Pump(GARRERIAMain);
        }
        public override void BindGrid()
        {
            // CreateGrid reads DataObject, so LoadData must already have run. Columns are declared
            // between CreateGrid and BindData.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PUMP_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PUMP_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// After InitializeComponent, components always holds a Container, so it is disposed along
        /// with the base form whenever disposing is true.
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Danh mục trạm bơm";
            this.Name = "FrmDm_Pump_EditList";
        }
        #endregion
    }

}

/*
 * Editable grid list of contract class records on FrmDataEditList, backed by a Dm_Contract_Class
 * data object. That object is built without the extra true argument the detail form passes. The
 * constructor clears ShowTextFooter, configures the grid and loads the layout. BindGrid creates
 * the grid on the data object's table, adds text columns for id, name and user id and a check
 * column for ACTIVE, then binds the data.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Contract_Class_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Contract_Class_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Contract_Class_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
			ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }
		
		public override void BindGrid()
        {
            // The grid is created before any column setter runs, and BindData comes only after
            // every column is configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			// The id column is the only one passed true as the second argument; name and user id
			// pass false.
			grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_CLASS_ID"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("CONTRACT_CLASS_NAME"), false);
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }
        public override void LoadData()
		{
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Contract_Class(GARRERIAMain);
        }
        public override Type GetFrmDicList(string tablename)
        {
            return Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override void SetTextFooter()
        {
            grid.CurrentColumnName.ToUpper();
            grid.CurrentCellValue.ToString();
            // Whatever column or cell is current, the footer text ends up as an empty string.
            grid.SetTextFooter("");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Contract_Class_EditList";
            this.Name = "FrmDm_Contract_Class_EditList";
        }

        #endregion
    }
}

/*
 * Editable grid list of chapter records on FrmDataEditList, backed by a Dm_Chapter data object.
 * The constructor turns the footer text off, then configures the grid and loads the layout.
 * BindGrid builds the grid from the data object's field info before binding the data.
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
    public class FrmDm_Chapter_EditList : FrmDataEditList
    {
        private System.ComponentModel.Container components = null;

        public FrmDm_Chapter_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Chapter_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
			ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			// 
			// groupGrid
			// 
			this.groupGrid.DockPadding.Bottom = 8;
			this.groupGrid.DockPadding.Left = 5;
			this.groupGrid.DockPadding.Right = 8;
			this.groupGrid.DockPadding.Top = 5;
			this.groupGrid.Name = "groupGrid";
			this.groupGrid.Size = new System.Drawing.Size(456, 250);
			// 
			// grid.EmbeddedNavigator
			// 
			this.grid.EmbeddedNavigator.Name = "";
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(443, 237);
			// 
			// FrmDm_Chapter_EditList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 350);
			this.Name = "FrmDm_Chapter_EditList";
			this.Text = "FrmDm_Chapter_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();

        }

        #endregion

		public override void BindGrid()
        {
            // CreateGrid runs first so the column setters work on a grid built over DataObject's
            // table, and BindData runs only after every column is set up.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			// CHAPTER_ID is the only text column given true as the second argument; the name and
			// user id columns get false, and ACTIVE is shown as a check column.
			grid.SetTextColumn(DataObject.GetFieldInfo("CHAPTER_ID"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("CHAPTER_NAME"), false);
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }
        public override void LoadData()
		{
            // Unlike the detail form, this data object is built without the extra true argument.
            DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Chapter(GARRERIAMain);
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
    }
}

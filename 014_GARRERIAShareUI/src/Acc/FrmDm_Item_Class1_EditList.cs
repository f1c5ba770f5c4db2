/*
 * Lists item class records in a grid with ID, name, Active and USER_ID columns, using data from a
 * Dm_Item_Class1 object. The constructor turns off the footer text, configures the grid and loads
 * the layout. BindGrid creates the grid from the data object's DataSet and table, defines the
 * columns in order and binds the data only after that.
 */
using System;
using System.Drawing;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
namespace GARRERIA.ShareUI.Acc
{
	public class FrmDm_Item_Class1_EditList : FrmDataEditList
	{
        private System.ComponentModel.Container components = null;

		#region Overrides

        public FrmDm_Item_Class1_EditList()
        {
            InitializeComponent();
        }
		public FrmDm_Item_Class1_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
			InitializeComponent();
            // Footer text stays hidden for this list.
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
            
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
		#endregion Overrides

        #region Windows Form Designer generated code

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
            this.groupGrid.Size = new Size(456, 250);
            // 
            // grid
            // 
            this.grid.EmbeddedNavigator.Name = "";
            this.grid.Name = "grid";
            this.grid.Size = new Size(443, 237);
            // 
            // FrmDm_Item_Class1_EditList
            // 
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(456, 350);
            this.Name = "FrmDm_Item_Class1_EditList";
            this.Text = "FrmDm_Item_Class1_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        }

        #endregion

		#region Methods

		public override void BindGrid()
		{
			this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			// Only the ID column is given true as the second argument of SetTextColumn.
			this.grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_CLASS1_ID"), true);
			this.grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_CLASS1_NAME"), false);
			this.grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			this.grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
			// The data is bound only once all columns exist.
			this.grid.BindData();
		}

		public override void LoadData()
		{  
			DataObject = new Dm_Item_Class1(GARRERIAMain);
		}
        public override Type GetFrmDicList(string tablename)
        {
            // The form type for the given table name comes from Common.GetTypeDic.
            return Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
		#endregion Methods

		public override void SetTextFooter()
		{
			string colname = this.grid.CurrentColumnName.ToUpper();
			string cellValue = this.grid.CurrentCellValue.ToString();
			// The footer text is always set to empty, whatever column or cell is current.
			this.grid.SetTextFooter("");
		}

	}
}

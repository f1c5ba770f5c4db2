/*
 * Lists warehouses in an editable grid backed by a Dm_Warehouse data object. BindGrid builds text
 * columns for codes and names and check columns for ACTIVE and IS_PARENT. It also builds lookup
 * combo columns that turn class, room and organization ids into names using tables held in the
 * same DataSet. Detail and list form types are resolved through GetTypeDic, and the footer text is
 * kept empty.
 */
using System;
using System.Data;
using DevExpress.XtraGrid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// Summary description for Frm_Warehouse_EditList.
	/// </summary>
	public class FrmDm_Warehouse_EditList : FrmDataEditList
	{
		private System.ComponentModel.Container components = null;

		public FrmDm_Warehouse_EditList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		public FrmDm_Warehouse_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
			InitializeComponent();
			// The footer text is switched off before the grid and the saved layout are configured.
			this.ShowTextFooter = false;
			this.ConfigGrid();
			this.LoadLayout();
		}
	

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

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
			this.groupGrid.Size = new System.Drawing.Size(456, 250);
			// 
			// grid
			// 
			this.grid.EmbeddedNavigator.Name = "";
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(443, 237);
			// 
			// FrmDm_Warehouse_EditList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 350);
			this.Name = "FrmDm_Warehouse_EditList";
			this.Text = "FrmDm_Warehouse_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();

		}
		#endregion
		

		/// <summary>
		/// BindGrid reads DataObject, so LoadData must have assigned it before the grid is built.
		/// </summary>
		public override void BindGrid()
		{
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

			grid.SetTextColumn(DataObject.GetFieldInfo("WAREHOUSE_ID"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("WAREHOUSE_NAME"), false);

			// Combo columns need DM_WAREHOUSE_CLASS, DM_ROOM and DM_ORGANIZATION in
			// DataObject.DataSet, because the Tables indexer returns null for a name it does not
			// hold.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("WAREHOUSE_CLASS_ID"),
				this.DataObject.DataSet.Tables["DM_WAREHOUSE_CLASS"], "WAREHOUSE_CLASS_NAME", "WAREHOUSE_CLASS_ID",
				ComboComType.IDOnly, false);

			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_ID"),
				DataObject.DataSet.Tables["DM_ROOM"], "ROOM_NAME", "ROOM_ID",
				ComboComType.IDName, false);

			grid.SetComboMultiColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"),
				this.DataObject.DataSet.Tables["DM_ORGANIZATION"], "ORGANIZATION_NAME", "ORGANIZATION_ID",
				ComboComType.IDOnly, false);

			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
			// The account ids are plain text columns here, with no lookup of the account name.
			grid.SetTextColumn(DataObject.GetFieldInfo("COST_ACCOUNT_ID"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("SALE_COST_ACCOUNT_ID"), false);
			grid.SetCheckColumn(DataObject.GetFieldInfo("IS_PARENT"));
			grid.SetTextColumn(DataObject.GetFieldInfo("COMMENT"), false);

			grid.BindData();
		}

		public override void LoadData()
		{
			DataObject = new Dm_Warehouse(GARRERIAMain);
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}
		
		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}		


		/// <summary>
		/// Overrides the footer so that it always shows an empty string.
		/// </summary>
		public override void SetTextFooter()
		{
			this.grid.SetTextFooter(string.Empty);
		}
	}
}

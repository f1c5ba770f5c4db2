/*
 * Shows warehouse classes in an editable grid backed by a Dm_Warehouse_Class data object. The main
 * constructor creates that object through LoadData, hides the footer text, then configures the
 * grid and layout. BindGrid builds the columns from the object's field info. Lookups of dictionary
 * list and detail form types are handed to GetTypeDic by table name.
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
	/// Danh sách loại kho
	/// </summary>
	public class FrmDm_Warehouse_Class_EditList : FrmDataEditList
	{

		private System.ComponentModel.IContainer components;

		public FrmDm_Warehouse_Class_EditList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		public FrmDm_Warehouse_Class_EditList(GARRERIAMain ftsmain) : base(ftsmain)
		{
			InitializeComponent();
			// DataObject is assigned here, before ConfigGrid and LoadLayout, because BindGrid
			// reads its DataSet, DataTable and field info.
			LoadData();
			this.ShowTextFooter = false;
			this.ConfigGrid();
			this.LoadLayout();
		}


		public override void LoadData()
		{
			DataObject = new Dm_Warehouse_Class(GARRERIAMain);
		}

		public override void BindGrid()
		{
			// The grid is created from the data set first, the columns are added next, and
			// BindData runs last so that it sees every column.
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

			grid.SetTextColumn(DataObject.GetFieldInfo("WAREHOUSE_CLASS_ID"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("WAREHOUSE_CLASS_NAME"), false);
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


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			
			this.Text = "FrmDm_Warehouse_Class_EditList";
		}
	}
}

/*
 * Edits Tp_Price_Ranges rows in a grid, on top of FrmDataEditList. The grid shows a price, a valid
 * date, an organization, a fuel cost method and a KM_FROM to KM_TO distance band for each row.
 * Only data loading, grid binding and the dictionary form lookups are overridden, so cell lookup
 * and validation are left to the base form.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using GARRERIA.ShareBusiness.Cost;
using GARRERIA.TransportBusiness.Cost;
using System.Data;

namespace GARRERIA.TransportUI.Cost
{
	/// <summary>
	/// Summary description for FrmTp_Price_Ranges_EditList.
	/// </summary>
	public class FrmTp_Price_Ranges_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		private System.ComponentModel.IContainer components;

		public FrmTp_Price_Ranges_EditList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// InitializeComponent runs before ConfigGrid and LoadLayout, which act on the form it sets
		/// up.
		/// </summary>
		public FrmTp_Price_Ranges_EditList(GARRERIAMain ftsmain) : base(ftsmain)   
		{
			InitializeComponent();
			ShowTextFooter = false;
			ConfigGrid();
			LoadLayout();
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.TransportBusiness.Cost.Tp_Price_Ranges(GARRERIAMain);
		}

		public override void BindGrid()
		{
			this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			// PR_KEY is set up with false and ORGANIZATION_ID with true for the same text-column
			// flag.
			this.Grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"),false);
			grid.SetNumberColumn(DataObject.GetFieldInfo("PRICE"), 0);
			grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"),true);
			// FUEL_COST_METHOD choices come from Tp_Cost_Method_Type.GetCostMethodTypeList.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("FUEL_COST_METHOD"), Tp_Cost_Method_Type.GetCostMethodTypeList(GARRERIAMain));
			grid.SetNumberColumn(DataObject.GetFieldInfo("KM_FROM"), 0);
			grid.SetNumberColumn(DataObject.GetFieldInfo("KM_TO"), 0);
			this.grid.BindData();
		}

		
		public override System.Type GetFrmDicList(string tablename)
		{
			// Returns the form type that GetTypeDic associates with the table name.
			return GetTypeDic.GetTypeList(tablename);
		}

		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}

		#region Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the components container; base.Dispose always
			// runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "Khai báo khung giá cước vận chuyển";
			this.Name = "FrmTp_Price_Ranges_EditList";
		}
		#endregion

	}
}

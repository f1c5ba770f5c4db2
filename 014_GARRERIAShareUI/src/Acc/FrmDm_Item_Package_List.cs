/*
 * Lists package records in a grid and opens FrmDm_Item_Package_EditDetail for a new or chosen
 * record. The second constructor also takes a DataSet and a condition. LoadData uses that DataSet
 * when Mode is 1 and otherwise creates its own Dm_Item_Package. Both constructors that take
 * GARRERIAMain run InitializeComponent, BindGrid, ConfigGrid, ConfigAction and LoadLayout in that
 * order.
 */
namespace GARRERIA.ShareUI.Acc
{
	using GARRERIA.Base.Forms;
	using GARRERIA.ShareBusiness.Acc;
	using GARRERIA.ShareUI.Common;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using TypeHandles;

	public class FrmDm_Item_Package_List : FrmDataList
	{
		private IContainer components;

		/// <summary>
		/// Stays an empty string unless the second constructor receives a non-empty condition.
		/// </summary>
		private string condition = string.Empty;

		public FrmDm_Item_Package_List()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// BindGrid is called before ConfigGrid and ConfigAction, so the columns it creates exist
		/// before they are configured.
		/// </summary>
		public FrmDm_Item_Package_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "")
		{
			this.InitializeComponent();
			this.BindGrid();
			base.ConfigGrid();
			base.ConfigAction();
			base.LoadLayout();
		}

		public FrmDm_Item_Package_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, "", condition, val, allowempty)
		{
			// An empty condition is stored as string.Empty, but a null one is stored as null,
			// because only "" is tested here.
			if (condition == "")
			{
				this.condition = string.Empty;
			}
			else
			{
				this.condition = condition;
			}
			this.InitializeComponent();
			this.BindGrid();
			base.ConfigGrid();
			base.ConfigAction();
			base.LoadLayout();
		}

		public override void LoadData()
		{
			// Mode 1 builds the data object on the DataSet passed through the constructor, and any
			// other mode uses the constructor that takes no DataSet.
			if ((int)base.Mode != 1)
			{
				base.DataObject = new Dm_Item_Package(base.GARRERIAMain);
			}
			else
			{
				base.DataObject = new Dm_Item_Package(base.GARRERIAMain, base.DataSet);
			}
		}

		public override void BindGrid()
		{
			base.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
			base.grid.SetCheckColumn(base.DataObject.GetFieldInfo("CHECKED"));
			// Each NumberTable value here becomes a boolean, where 0 means false.
			base.grid.SetTextColumn(base.DataObject.GetFieldInfo("ID_ITEM_LAST_MODIFIED"), NumberTable.GetInt32(68916) != 0, NumberTable.GetInt32(68920) != 0);
			base.grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("ID_RELATION"));
			base.grid.SetTextColumn(base.DataObject.GetFieldInfo("ID_LAST_MODIFIED"), NumberTable.GetInt32(68924) != 0, NumberTable.GetInt32(68928) != 0);
			base.grid.SetDateColumn(base.DataObject.GetFieldInfo("DATE_LAST_MODIFIED"), "", "");
			base.grid.SetNumberColumn(base.DataObject.GetFieldInfo("PART_BALANCE"), NumberTable.GetInt32(68932));
			base.grid.BindData();
			base.grid.ViewGrid.UpdateSummary();
		}

		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// Passes this list form, the new-record flag, a NumberTable flag, the record id and
			// base.Condition, not the local condition field.
			base.frmDataEditDetail = new FrmDm_Item_Package_EditDetail(base.GARRERIAMain, this, isnew, NumberTable.GetInt32(68936) != 0, id, base.Condition);
		}

		public override Type GetFrmDicEditList(string tablename)
		{
			return GetTypeDic.GetTypeEditList(tablename);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended while the 795 by 500 client size and the 7 by 17 font scaling base
		/// are set.
		/// </summary>
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(795, 500);
			base.Name = "";
			this.Text = "";
			base.ResumeLayout(false);
		}
	}
}

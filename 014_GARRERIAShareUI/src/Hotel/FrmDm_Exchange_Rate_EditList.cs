/*
 * Shows exchange-rate records in an editable grid. The constructor that takes the main object
 * hides the footer text, then calls ConfigGrid and LoadLayout. LoadData creates the exchange-rate
 * business object as DataObject, and BindGrid builds its columns from that object's DataSet, table
 * and field info. So DataObject must be set before BindGrid runs. The two GetFrmDic methods pass a
 * table name to the shared Common.GetTypeDic lookups to get the form types to open.
 */
using System;

namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Summary description for FrmDm_Exchange_Rate_EditList.
	/// </summary>
	public class FrmDm_Exchange_Rate_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		#region Components Designer

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only disposes the container when called from Dispose() and after InitializeComponent
			// has created it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmDm_Exchange_Rate_EditList";
			this.Name = "FrmDm_Exchange_Rate_EditList";
		}

		#endregion

		#region Controls

		#endregion

		#region Methods

		public FrmDm_Exchange_Rate_EditList()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
		}

		public FrmDm_Exchange_Rate_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.ShowTextFooter = false;
			this.ConfigGrid();
			this.LoadLayout();
		}

		#endregion
		#region Override Methods

		public override void BindGrid()
		{
			// The grid is created over the business object's DataSet and table, so every column
			// below refers to fields of that table.
			grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			// The key column is added as a text column with false as its flag, while the
			// payment-method lists pass true for their ID column.
			grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);
			// The currency combo reads the DM_CURRENCY table from the same DataSet and shows
			// CURRENCY_NAME for a stored CURRENCY_ID. Indexing a missing table name returns null,
			// so that table must be loaded with the exchange rates.
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("CURRENCY_ID"), this.DataObject.DataSet.Tables["DM_CURRENCY"], "CURRENCY_NAME", "CURRENCY_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
			grid.SetNumberColumn(this.DataObject.GetFieldInfo("EXCHANGE_RATE"), 2);
			grid.SetDateColumn(this.DataObject.GetFieldInfo("VALID_DATE"));
			// Binding happens only after all column setups are in place.
			grid.BindData();
		}

		public override void LoadData()
		{

			this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Exchange_Rate(this.GARRERIAMain);

		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override Type GetFrmDicList(string tablename)
		{
			return Common.GetTypeDic.GetTypeList(tablename);
		}
		public override void SetTextFooter()
		{
			string columnname = grid.CurrentColumnName.ToUpper();
			string val = grid.CurrentCellValue.ToString();
			// The footer is always set to empty text, whichever cell is current.
			grid.SetTextFooter(string.Empty);
		}
		#endregion
	}
}

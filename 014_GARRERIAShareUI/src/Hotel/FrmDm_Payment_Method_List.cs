/*
 * A read-only list of DM_PAYMENT_METHOD records that opens the detail form for editing. The plain
 * constructor lists the table directly. The second takes a DataSet, table name, condition, value
 * and allow-empty flag, for use as a selection list. Both constructors run BindGrid, ConfigGrid,
 * ConfigAction and LoadLayout in that order. BindGrid reads DataObject, so LoadData must already
 * have set it. In SELECT mode LoadData builds the business object over the form's DataSet.
 * GetfrmDataEditDetail creates the edit form with this list as its parent.
 */
using System;

namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Summary description for FrmDm_Payment_Method_List.
	/// </summary>
	public class FrmDm_Payment_Method_List : GARRERIA.Base.Forms.FrmDataList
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
			// Disposes the container only on an explicit dispose after InitializeComponent has
			// created it.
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
			this.Text = "FrmDm_Payment_Method_List";
			this.Name = "FrmDm_Payment_Method_List";
		}

		#endregion

		#region Controls

		#endregion

		#region Methods

		public FrmDm_Payment_Method_List()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
		}

		public FrmDm_Payment_Method_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
			: base(ftsmain, "DM_PAYMENT_METHOD")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// Columns are built before the grid is configured, and layout is loaded last.
			this.BindGrid();
			this.ConfigGrid();
			this.ConfigAction();
			this.LoadLayout();
		}

		public FrmDm_Payment_Method_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename,
			string condition, string val, bool alowempty)
			: base(ftsmain, ds, tablename, condition, val, alowempty)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			this.BindGrid();
			this.ConfigGrid();
			this.ConfigAction();
			this.LoadLayout();
		}

		#endregion

		#region Override Methods

		//Load du liêu vào bảng DM_PAYMENT_METHOD
		public override void LoadData()
		{
			// SELECT mode wraps the form's existing DataSet, while other modes let the business
			// object create its own.
			if (this.Mode == GARRERIA.Base.Classes.ListMode.SELECT)
				this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Payment_Method(this.GARRERIAMain, this.DataSet);
			else
				this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Payment_Method(this.GARRERIAMain);
		}

		//Tạo ra grid view
		public override void BindGrid()
		{
			grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("PAYMENT_METHOD_ID"), true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("PAYMENT_METHOD_NAME"), false);
			grid.SetCheckColumn(this.DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("USER_ID"), false);
			// The account combo reads DM_ACCOUNT from the business object's DataSet and shows
			// ACCOUNT_NAME for the stored account ID.
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PAYMENT_ACCOUNT_ID"), this.DataObject.DataSet.Tables["DM_ACCOUNT"], "ACCOUNT_NAME", "ACCOUNT_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			grid.BindData();

		}

		//Tạo ra DetailForm
		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// The list passes itself as parent and true for save-and-close, along with its
			// Condition. The isnew and id values go through unchanged, so a new record is started
			// when isnew is true and the record with that id is loaded otherwise.
			frmDataEditDetail = new FrmDm_Payment_Method_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);
		}

		public override Type GetFrmDicEditList(string tablename)
		{
			return Common.GetTypeDic.GetTypeEditList(tablename);
		}
		#endregion
	}
}

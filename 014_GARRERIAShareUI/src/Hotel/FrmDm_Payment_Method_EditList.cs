/*
 * Shows payment-method records in an editable grid. The constructor that takes the main object
 * hides the footer text, then calls ConfigGrid and LoadLayout. LoadData creates the payment-method
 * business object as DataObject, and BindGrid reads its DataSet and field info to build the
 * columns. So LoadData must run before BindGrid. The GetFrmDic methods resolve table names through
 * Common.GetTypeDic to find related form types.
 */
using System;

namespace GARRERIA.ShareUI.Hotel
{
	/// <summary>
	/// Summary description for FrmDm_Payment_Method_EditList.
	/// </summary>
	public class FrmDm_Payment_Method_EditList : GARRERIA.Base.Forms.FrmDataEditList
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
			this.Text = "FrmDm_Payment_Method_EditList";
			this.Name = "FrmDm_Payment_Method_EditList";
		}

		#endregion

		#region Controls

		#endregion

		#region Methods

		public FrmDm_Payment_Method_EditList()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
		}

		public FrmDm_Payment_Method_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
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
			grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			// The ID column is the one text column given true as its flag, and the name and user
			// columns get false.
			grid.SetTextColumn(this.DataObject.GetFieldInfo("PAYMENT_METHOD_ID"), true);
			grid.SetTextColumn(this.DataObject.GetFieldInfo("PAYMENT_METHOD_NAME"), false);
			grid.SetCheckColumn(this.DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(this.DataObject.GetFieldInfo("USER_ID"), false);
			// The account combo reads DM_ACCOUNT from the same DataSet, showing ACCOUNT_NAME for
			// the stored PAYMENT_ACCOUNT_ID, so that table must be loaded with the payment
			// methods.
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PAYMENT_ACCOUNT_ID"), this.DataObject.DataSet.Tables["DM_ACCOUNT"], "ACCOUNT_NAME", "ACCOUNT_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
			grid.BindData();
		}

		public override void LoadData()
		{

			// Unlike the detail form, the business object is built here without the extra true
			// argument.
			this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Payment_Method(this.GARRERIAMain);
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
			// The footer is always cleared to empty text, whatever column or value is current.
			grid.SetTextFooter(string.Empty);
		}
		#endregion
	}
}

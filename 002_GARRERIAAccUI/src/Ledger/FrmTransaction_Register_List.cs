/*
 * Shows transaction register records for a user-chosen period in a grid, and lets the user copy
 * the previous month's records into a chosen period. The constructor first asks for a period
 * through FrmGetPeriod, stores it on the Transaction_Register data object and loads its rows. It
 * then builds the grid columns, the actions and the saved layout. Editing a row opens
 * FrmTransaction_Register_EditDetail with the same condition and period.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

using GARRERIA.Tools;

using GARRERIA.ReportBase;

using GARRERIA.ShareBusiness.Security;


using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccUI.Ledger
{
	public class FrmTransaction_Register_List : FrmDataList
	{
		private GARRERIAButton cmdCopy;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Relies on DataObject already holding a Transaction_Register, the type LoadData assigns,
		/// because the body casts it that way.
		/// </summary>
		public FrmTransaction_Register_List(GARRERIAMain ftsmain) : base(ftsmain, "TRANSACTION_REGISTER")
		{
			InitializeComponent();

			FrmGetPeriod frmgetperiod = new FrmGetPeriod(ftsmain);
			// Start and end days are overwritten from the dialog's date editors after the period
			// is assigned, so LoadData uses the dates shown in the dialog.
			if (frmgetperiod.ShowDialog() == DialogResult.Yes)
			{
				((Transaction_Register)this.DataObject).DataPeriod = frmgetperiod.Period;
				((Transaction_Register)this.DataObject).DataPeriod.DayStart = (DateTime)frmgetperiod.txtDay_Start.DateTime.EditValue;
				((Transaction_Register)this.DataObject).DataPeriod.DayEnd = (DateTime)frmgetperiod.txtDay_End.DateTime.EditValue;
				((Transaction_Register)this.DataObject).LoadData();
			}
			else
			{
				// Throwing aborts construction, so the list never opens without a loaded period.
				throw new GARRERIAException(string.Empty);
			}

			// The grid is built only after the data has loaded, so its columns bind to the filled
			// table.
			BindGrid();
			ConfigGrid();
			ConfigAction();
			LoadLayout();
		}

		protected override void Dispose(bool disposing)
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
			this.cmdCopy = new GARRERIAButton();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			((ISupportInitialize)(this.palBottom)).BeginInit();
			this.palBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Size = new System.Drawing.Size(471, 26);
			// 
			// palMain
			// 
			this.palMain.Size = new System.Drawing.Size(471, 250);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(6, 250);
			// 
			// palBottom
			// 
			this.palBottom.Controls.Add(this.cmdCopy);
			this.palBottom.Location = new System.Drawing.Point(0, 276);
			this.palBottom.NoBorderColor = true;
			this.palBottom.Size = new System.Drawing.Size(471, 33);
			// 
			// cmdCopy
			// 
			this.cmdCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCopy.HelpText = "";
			this.cmdCopy.Location = new System.Drawing.Point(317, 5);
			this.cmdCopy.Name = "cmdCopy";
			this.cmdCopy.Size = new System.Drawing.Size(149, 23);
			this.cmdCopy.TabIndex = 9;
			this.cmdCopy.Text = "Copy từ tháng trước ...";
			this.cmdCopy.Click += new EventHandler(this.cmdCopy_Click);
            // 
            // FrmTransaction_Register_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(471, 309);
			this.Name = "FrmTransaction_Register_List";
			this.Text = "FrmTransaction_Register_List";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			((ISupportInitialize)(this.palBottom)).EndInit();
			this.palBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void LoadData()
		{
			this.DataObject = new Transaction_Register(this.GARRERIAMain);
		}

		public override void BindGrid()
		{
			// Decimal places come from system settings: AMOUNT uses DECIMAL_AMOUNT, while
			// AMOUNT_ORIG and AMOUNT_EXTRA use DECIMAL_AMOUNT_ORIG.
			int decformat = (int) this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int decformat_orig = (int) this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");


			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("REGISTER_NO"), true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("REGISTER_DATE"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMMENTS"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TRAN_ID_LIST"), true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_ID_DEBIT_LIST"), true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_ID_CREDIT_LIST"), true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CURRENCY_ID_LIST"), true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("REGISTER_METHOD"), true);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT"), decformat);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_ORIG"), decformat_orig);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_EXTRA"), decformat_orig);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DAY_START"));
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DAY_END"));
			this.grid.BindData();
		}

		public override void GetfrmDataEditDetail(bool isnew, object id)
		{
			// The detail form gets the list's condition and current period, so new and edited rows
			// use the period this list was loaded with.
			this.frmDataEditDetail = new FrmTransaction_Register_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition,((Transaction_Register)this.DataObject).DataPeriod);
		}

		public override Type GetFrmDicEditList(string tablename)
		{
			return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditList(tablename);
		}

		public override void SetTextFooter()
		{
			string fieldname = this.grid.CurrentColumnName.ToUpper();
			string cellValue = this.grid.CurrentCellValue.ToString();
			// The footer is cleared whatever column or cell is selected.
			this.grid.SetTextFooter(String.Empty);
		}

		private void cmdCopy_Click(object sender, System.EventArgs e)
		{
			// The confirmation shows the MSG_DELETE_ALL_CURRENT_RECORD_CONFIRM text before any
			// period is asked for.
			try
			{
				// Message hỏi có thực sự muốn Copy không
				if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_DELETE_ALL_CURRENT_RECORD_CONFIRM")) == DialogResult.Yes)
				{
					FrmGetPeriod frmgetperiod = new FrmGetPeriod(this.GARRERIAMain);
					// Only the dialog's Period is passed; unlike the constructor, the day editors
					// are not copied onto it.
					if (frmgetperiod.ShowDialog() == DialogResult.Yes)
					{
						((Transaction_Register)this.DataObject).CopyLastMonth(frmgetperiod.Period);
					}
					// The dialog is closed whether or not the copy ran.
					frmgetperiod.Close();
				}             
			}
			catch (System.Exception ex)
			{
				// Errors from the dialog or the copy go to the main exception manager instead of
				// leaving the click handler.
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
	}
}

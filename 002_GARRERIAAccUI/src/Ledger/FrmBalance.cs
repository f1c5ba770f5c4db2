/*
 * An editable grid form for balance rows, with Balance as its data object; LoadData builds that
 * object from the "BALANCE" table and the main object's first-year start day. BindGrid turns the
 * object's dataset into typed grid columns. Number columns take their decimal places from system
 * variables. The DETAIL button opens FrmBalance_Detail for accounts with detail flags. Edits to
 * ACCOUNT_ID and the amount columns go back to the Balance object for lookup and recomputation.
 * LayoutGrid shows or hides the organization, currency and extra-amount columns from the main
 * object's settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccUI.Systems;
using GARRERIA.ShareBusiness.Acc;
using DevExpress.XtraEditors;

namespace GARRERIA.AccUI.Ledger {
	/// <summary>
	/// Most work is done through FrmDataEditList hooks that this class overrides: data loading,
	/// grid binding, cell validation, lookups and layout.
	/// </summary>
	public class FrmBalance : FrmDataEditList {
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Designer setup runs first, so grid and groupGrid have their names and sizes before the
		/// base class applies ConfigGrid and the saved layout.
		/// </summary>
		public FrmBalance(GARRERIAMain ftsmain)
			: base(ftsmain) {
			InitializeComponent();
			this.ConfigGrid();
			this.LoadLayout();
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code

		private void InitializeComponent() {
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
			// FrmBalance
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 350);
			this.Name = "FrmBalance";
			this.Text = "FrmBalance";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();

		}

		#endregion
		#region override
		public override void BindGrid() {
			// These are unboxing casts, so each system variable must hold a boxed int; any other
			// type throws InvalidCastException.
			int amountdecimals = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int amountorigdecimals = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
			int exratedecimals = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

			// The grid is created from the data object's table first; the column setters below
			// depend on it, and BindData comes only after every column is configured.
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TRAN_ID"), true);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("TRAN_DATE"));

			// The organization and currency combos read their items from the DM_ORGANIZATION and
			// DM_CURRENCY tables in the same dataset and show only the name.
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), DataObject.DataSet.Tables["DM_ORGANIZATION"], "ORGANIZATION_NAME", "ORGANIZATION_ID", ComboComType.NameOnly, false);
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_ID"));
			this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("CURRENCY_ID"), DataObject.DataSet.Tables["DM_CURRENCY"], "CURRENCY_NAME", "CURRENCY_ID", ComboComType.NameOnly, false);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("EXCHANGE_RATE"), exratedecimals);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_DEBIT"), amountdecimals);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_CREDIT"), amountdecimals);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_DEBIT_ORIG"), amountorigdecimals);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_CREDIT_ORIG"), amountorigdecimals);
			// The extra-amount columns take their decimal count from the main object's TPSTEXTRA
			// rather than from a system variable.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_DEBIT_EXTRA"), this.GARRERIAMain.TPSTEXTRA);
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_CREDIT_EXTRA"), this.GARRERIAMain.TPSTEXTRA);
			this.grid.SetButton(this.DataObject.GetFieldInfo("DETAIL"), "...");
			this.grid.BindData();
			this.grid.ButtonClick += new GARRERIA.Base.Controls.ButtonClickEventHandler(this.grid_ButtonClick);
		}

		/// <summary>
		/// Runs the detail dialog for the focused balance row, but only after pending edits have
		/// been saved or discarded.
		/// </summary>
		private void grid_ButtonClick(object sender, ButtonClickEventArgs e) {
			try {
				ChangedStatus check = this.CheckChanged();
				if (check == ChangedStatus.Saved || check == ChangedStatus.Discard) {
					// A negative handle is not a data row, so nothing happens when no real row is
					// focused.
					if (grid.ViewGrid.FocusedRowHandle >= 0) {
						DataRow r = base.Grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
						// Rows.Find needs a primary key on DM_ACCOUNT; the row's ACCOUNT_ID is
						// matched against it.
						DataRow rAcc = this.DataObject.DataSet.Tables["DM_ACCOUNT"].Rows.Find(r["ACCOUNT_ID"]);
						// The flags are unboxed as short, so these columns must be Int16. The
						// dialog opens only when at least one flag equals 1.
						if (rAcc != null && 
							(
								((short)rAcc["IS_PR_DETAIL"] == 1) ||
								((short)rAcc["IS_JOB"] == 1) ||
								((short)rAcc["IS_BANK"] == 1) ||
								((short)rAcc["IS_EXPENSE"] == 1)
							)
						) {
							string debcre;
							// The side comes from AMOUNT_DEBIT alone. Debit 0 with credit 500
							// gives CRD, and debit 0 with credit 0 also gives CRD. A DBNull debit
							// makes the cast throw into the general catch.
							if ((decimal)r["AMOUNT_DEBIT"] > 0) {
								debcre = DebitCredit.DEB;
							} else {
								debcre = DebitCredit.CRD;
							}

							FrmBalance_Detail temp = new FrmBalance_Detail(this.GARRERIAMain, r["pr_key"], (string)r["account_id"], (string)r["currency_id"]
								, debcre);
							temp.ShowDialog();
							// After the dialog closes, the row is checked against its details
							// again. A mismatch only shows a message and changes nothing.
							if (!((Balance)this.DataObject).IsValidDetail(r)) {
								GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("MSG_MISMATCH_ACCOUNT_DETAIL"));
							}
						}
					}
				}
			}
			catch (GARRERIAException ex) {
				// Application exceptions are logged and also passed to OnError; other exceptions
				// below are only logged.
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(ex);
			}
			catch (Exception ex) {
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

        public override void LoadData()
        {
            // Each load replaces the data object with a new Balance.
            this.DataObject = new Balance(this.GARRERIAMain, "BALANCE", this.GARRERIAMain.DayStartOfFirstYear);
        }
		public override Type GetFrmDicList(string tablename) {
			return GetTypeDicAcc.GetTypeList(tablename);
		}
		public override Type GetFrmDicEditDetail(string tablename) {
			return GetTypeDicAcc.GetTypeEditDetail(tablename); 
		}
		public override void SetTextFooter() {
			this.grid.SetTextFooter(String.Empty);
		}
		/// <summary>
		/// Pushes a committed cell value into the Balance object and triggers the account lookup or
		/// the amount recalculation for that column.
		/// </summary>
		public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
			try {
				BaseEdit edit = null;
				edit = gridview.ActiveEditor;
				bool IsLookup = false;
				// A null editor, a null Tag or a non-bool Tag throws here and leaves IsLookup
				// false.
				try {
					IsLookup = (bool)edit.Tag;
				}
				catch(Exception) {
				}
				// Every case in the switch runs only behind this gate: a plain text editor (not a
				// LookUpEdit), tagged as a lookup, with a focused column and a real row.
				if
				(gridview.ActiveEditor is LookUpEdit == false 
					&& gridview.ActiveEditor is TextEdit
					&& edit != null
					&& edit.Tag != null
					&& IsLookup
					&& gridview.FocusedColumn != null
				    && gridview.FocusedRowHandle >= 0
				) {
					GridColumn col = gridview.FocusedColumn;
					int rownumber = gridview.FocusedRowHandle;
					// The editor's value goes into the row, and EndEdit commits it, before the
					// Balance methods below read the row.
					grid.SetValue(rownumber, col.FieldName, e.Value);
					Balance balObj = this.DataObject as Balance;
					balObj.EndEdit();
					switch (col.FieldName.ToUpper()) {
						case "ACCOUNT_ID":
							if (GARRERIAMain.UseForeignCurrency) {
								// The "1=1" condition matches every account. With foreign currency
								// in use, CURRENCY_ID is passed in both field lists; without it,
								// both lists are empty.
								ProcessGridColumn((GARRERIADataGrid)gridview.GridControl, edit, "dm_account", "1=1"
								, rownumber, col, new string[] { "CURRENCY_ID" }, new string[] { "CURRENCY_ID" });
							} else {
								ProcessGridColumn((GARRERIADataGrid)gridview.GridControl, edit, "dm_account", "1=1"
								, rownumber, col, new string[] { }, new string[] { });
							}
							// The editor value left by ProcessGridColumn becomes the validated
							// value, so the cell keeps what the lookup produced.
							e.Value = edit.EditValue;
							break;
						case "AMOUNT_DEBIT":
						case "AMOUNT_CREDIT":
						case "AMOUNT_DEBIT_ORIG":
						case "AMOUNT_CREDIT_ORIG": 
						case "AMOUNT_DEBIT_EXTRA":
						case "AMOUNT_CREDIT_EXTRA": {
							// DataChanged runs before SetAmount, and both receive the upper-cased
							// column name.
							balObj.DataChanged(grid.ViewGrid.GetDataRow(rownumber), col.FieldName.ToUpper());
							balObj.SetAmount(grid.ViewGrid.GetDataRow(rownumber), col.FieldName.ToUpper());
						} break;
					}
				}
			}
			catch (GARRERIAException ex) {
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex) {
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		/// <summary>
		/// Performs the same account lookup as validation, through ProcessLookupColumn, and only
		/// for the ACCOUNT_ID column.
		/// </summary>
		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol) {
			try {
				if (ncol.FieldName.ToUpper() == "ACCOUNT_ID") {
					if (GARRERIAMain.UseForeignCurrency) {
						ProcessLookupColumn(gr, textbox, "dm_account", "1=1", nrow, ncol, new string[] { "CURRENCY_ID" },
							new string[] { "CURRENCY_ID" });
					} else {
						ProcessLookupColumn(gr, textbox, "dm_account", "1=1", nrow, ncol, new string[] {},
											new string[] { });
					}
				}
			}
			catch (GARRERIAException ex) {
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex) {
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		#endregion
		#region Config Layout
		/// <summary>
		/// Column positions change only for columns that are currently hidden, so columns the user
		/// has placed keep their positions.
		/// </summary>
		protected override void LayoutGrid() {
			base.LayoutGrid();
			if (this.GARRERIAMain.IsMultiOrganization) {
				if (this.grid.ViewGrid.Columns["ORGANIZATION_ID"] != null && this.grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex < 0) {
					this.grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = 0;
				}
				// Organization editing is locked when the user has an organization ID and allowed
				// when it is empty.
				if (this.GARRERIAMain.UserInfo.OrganizationID != string.Empty) {
					this.grid.ViewGrid.Columns["ORGANIZATION_ID"].OptionsColumn.AllowEdit = false;
				} else {
					this.grid.ViewGrid.Columns["ORGANIZATION_ID"].OptionsColumn.AllowEdit = true;
				}
			} else {
				if (this.grid.ViewGrid.Columns["ORGANIZATION_ID"] != null) {
					this.grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = -1;
				}
			}
			if (this.GARRERIAMain.UseForeignCurrency) {
				if (this.grid.ViewGrid.Columns["CURRENCY_ID"] != null && this.grid.ViewGrid.Columns["CURRENCY_ID"].VisibleIndex < 0) {
					// Currency goes right after the account. If AMOUNT_CREDIT sits at 5, the
					// original debit amount goes to 6 and the original credit amount to 7.
					this.grid.ViewGrid.Columns["CURRENCY_ID"].VisibleIndex = this.grid.ViewGrid.Columns["ACCOUNT_ID"].VisibleIndex + 1;
				}
				if (this.grid.ViewGrid.Columns["AMOUNT_DEBIT_ORIG"] != null && this.grid.ViewGrid.Columns["AMOUNT_DEBIT_ORIG"].VisibleIndex < 0) {
					this.grid.ViewGrid.Columns["AMOUNT_DEBIT_ORIG"].VisibleIndex = this.grid.ViewGrid.Columns["AMOUNT_CREDIT"].VisibleIndex + 1;
				}
				if (this.grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"] != null && this.grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"].VisibleIndex < 0) {
					this.grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"].VisibleIndex = this.grid.ViewGrid.Columns["AMOUNT_CREDIT"].VisibleIndex + 2;
				}
			} else {
				if (this.grid.ViewGrid.Columns["CURRENCY_ID"] != null) {
					this.grid.ViewGrid.Columns["CURRENCY_ID"].VisibleIndex = -1;
				}
				if (this.grid.ViewGrid.Columns["AMOUNT_DEBIT_ORIG"] != null) {
					this.grid.ViewGrid.Columns["AMOUNT_DEBIT_ORIG"].VisibleIndex = -1;
				}
				if (this.grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"] != null) {
					this.grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"].VisibleIndex = -1;
				}
			}
			// Extra amounts appear only when the main and second currencies differ, placed right
			// after AMOUNT_CREDIT_ORIG at its index plus 1 and plus 2.
			if (this.GARRERIAMain.MainCurrency != this.GARRERIAMain.SecondCurrency) {
				if (this.grid.ViewGrid.Columns["AMOUNT_DEBIT_EXTRA"] != null && this.grid.ViewGrid.Columns["AMOUNT_DEBIT_EXTRA"].VisibleIndex < 0) {
					this.grid.ViewGrid.Columns["AMOUNT_DEBIT_EXTRA"].VisibleIndex = this.grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"].VisibleIndex + 1;
				}
				if (this.grid.ViewGrid.Columns["AMOUNT_CREDIT_EXTRA"] != null && this.grid.ViewGrid.Columns["AMOUNT_CREDIT_EXTRA"].VisibleIndex < 0) {
					this.grid.ViewGrid.Columns["AMOUNT_CREDIT_EXTRA"].VisibleIndex = this.grid.ViewGrid.Columns["AMOUNT_CREDIT_ORIG"].VisibleIndex + 2;
				}
			} else {
				if (this.grid.ViewGrid.Columns["AMOUNT_DEBIT_EXTRA"] != null) {
					this.grid.ViewGrid.Columns["AMOUNT_DEBIT_EXTRA"].VisibleIndex = -1;
				}
				if (this.grid.ViewGrid.Columns["AMOUNT_CREDIT_EXTRA"] != null) {
					this.grid.ViewGrid.Columns["AMOUNT_CREDIT_EXTRA"].VisibleIndex = -1;
				}
			}
		}
		#endregion
	}
}

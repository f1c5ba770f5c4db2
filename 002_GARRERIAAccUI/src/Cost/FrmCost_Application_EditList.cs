/*
 * A grid list form for editing cost application records. The constructor that takes the main
 * object configures the grid and loads its layout. LoadData supplies a Cost_Application data
 * object, and BindGrid builds typed columns from that object's field info. When a cell is
 * validated, text typed into a marked text editor is written to the row and committed, and a
 * DES_ACCOUNT_ID entry is then resolved against DM_ACCOUNT. Dictionary form types come from
 * GetTypeDicAcc.
 */
using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Cost;

namespace GARRERIA.AccUI.Cost
{
	public class FrmCost_Application_EditList : FrmDataEditList
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Runs only the designer setup and does no grid configuration.
		/// </summary>
		public FrmCost_Application_EditList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The footer text is turned off before the grid is configured and its saved layout is
		/// loaded.
		/// </summary>
		public FrmCost_Application_EditList(GARRERIAMain ftsmain): base(ftsmain)
		{

			InitializeComponent();

			this.ShowTextFooter = false;

			this.ConfigGrid();
			this.LoadLayout();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.groupGrid.DockPadding.Bottom = 8;
			this.groupGrid.DockPadding.Left = 5;
			this.groupGrid.DockPadding.Right = 8;
			this.groupGrid.DockPadding.Top = 5;
			this.groupGrid.Name = "groupGrid";
			this.groupGrid.Size = new System.Drawing.Size(456, 250);
			this.grid.EmbeddedNavigator.Name = "";
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(443, 237);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(456, 350);
			this.Name = "FrmCost_Application_EditList";
			this.Text = "FrmCost_Application_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();

		}
		#endregion


		public override void BindGrid()
		{

			// Builds the grid from DataObject, so LoadData must have assigned it before this runs.
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

			// COST_APPLICATION_ID is the only text column passed true; every other text column is
			// passed false.
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COST_APPLICATION_ID"), true);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COST_APPLICATION_NAME"), false);
			// DES_ACCOUNT_ID is the only lookup-text column, and the validation and lookup
			// overrides below handle only this field.
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("DES_ACCOUNT_ID"));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("BY_TRANSFER"));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("BY_ACCOUNT"));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("BY_RATIO"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DEBIT_CREDIT"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("JOB_OR_SUB_ACCOUNT"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_ID_LIST"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_ID_CONTRA_LIST"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EXPENSE_ID_LIST"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EXPENSE_CLASS_ID_LIST"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("JOB_ID_LIST"), false);
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("JOB_CLASS_ID_LIST"), false);
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("ACTIVE"));
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("CREATE_LEDGER"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("USER_ID"), false);
			this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_SUB_ORG"));
			// Binds the data only after every column has been declared.
			this.grid.BindData();
		}
		public override void LoadData()
		{
			this.DataObject = new Cost_Application(this.GARRERIAMain);
		}
		public override System.Type GetFrmDicList(string tablename)
		{

			// The table name is mapped to a form type by GetTypeDicAcc; GetFrmDicEditDetail below
			// works the same way.
			return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);

		}
		public override System.Type GetFrmDicEditDetail(string tablename)
		{

			return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);

		}

		public override void SetTextFooter()
		{
			string tem = this.grid.CurrentColumnName.ToUpper();
			tem = this.grid.CurrentCellValue.ToString();
			this.grid.SetTextFooter(string.Empty);
		}

		public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
		{
			try
			{

				DevExpress.XtraEditors.BaseEdit edit = gridview.ActiveEditor;
				bool istextbox = false;
				// If Tag is null or not a bool, the cast throws, the exception is swallowed, and
				// istextbox stays false.
				try
				{
					istextbox = (bool)edit.Tag;
				}
				catch (Exception)
				{

				}

				// Acts only on a plain text editor that is not a LookUpEdit, is marked true in
				// Tag, and sits on a focused row with a non-negative handle.
				if (!(gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit) && gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit && gridview.FocusedRowHandle >= 0 && edit != null && edit.Tag != null && istextbox && gridview.FocusedColumn != null)
				{
					GridColumn col = gridview.FocusedColumn;
					int nrow = gridview.FocusedRowHandle;
					// The value is written and the current edit is ended first, so the row already
					// holds the typed text when the account lookup runs.
					this.Grid.SetValue(nrow, col.FieldName, e.Value);
					this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
					if (col.FieldName.ToUpper() == "DES_ACCOUNT_ID")
					{
						// The filter "1=1" matches every DM_ACCOUNT row, and e.Value is then
						// replaced with the editor's resolved value.
						this.ProcessGridColumn(this.Grid, edit, "DM_ACCOUNT", "1=1", nrow, col, null, null);
						e.Value = edit.EditValue;
					}
				}

			}
			catch (GARRERIAException garreria)
			{
				// Errors are handed to the exception manager so they do not escape the grid event.
				this.GARRERIAMain.ExceptionManager.ProcessException(garreria);
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
			try
			{

				// Columns other than DES_ACCOUNT_ID get no lookup.
				if (ncol.FieldName.ToUpper() == "DES_ACCOUNT_ID")
				{
					this.ProcessLookupColumn(gr, textbox, "DM_ACCOUNT", "1=1", nrow, ncol, null, null);
				}
			}
			catch (GARRERIAException garreria)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(garreria);
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
	}
}

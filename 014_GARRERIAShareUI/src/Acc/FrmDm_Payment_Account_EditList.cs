/*
 * A DevExpress grid form for listing and editing payment account records held by a
 * Dm_Payment_Account data object. LoadData creates that object and BindGrid builds the grid from
 * its dataset. ACCOUNT_ID and SOURCE_ACCOUNT_ID are lookup text columns, the IS_ flags are check
 * boxes, and DEBIT_CREDIT is a combo. Entering either account column, on cell validation or on a
 * textbox lookup, searches DM_ACCOUNT with the filter "1=1". Exceptions in these handlers go to
 * the main object's ExceptionManager instead of propagating.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.Acc
{
	public class FrmDm_Payment_Account_EditList : FrmDataEditList
	{
		private IContainer components;

		/// <summary>
		/// Only builds the components; grid setup and layout loading happen just in the constructor
		/// that takes the main object.
		/// </summary>
		public FrmDm_Payment_Account_EditList()
		{
			InitializeComponent();
		}

		public FrmDm_Payment_Account_EditList(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			InitializeComponent();
			base.ShowTextFooter = false;
			ConfigGrid();
			LoadLayout();
		}

		public override void BindGrid()
		{
			grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
			grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("ACCOUNT_ID"));
			grid.SetLookupTextColumn(base.DataObject.GetFieldInfo("SOURCE_ACCOUNT_ID"));
			grid.SetTextColumn(base.DataObject.GetFieldInfo("FIELD_LIST"), false);
			grid.SetCheckColumn(base.DataObject.GetFieldInfo("IS_PR_DETAIL"));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo("IS_DEPARTMENT"));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo("IS_DEALER"));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo("IS_INSURANCE_SOURCE"));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo("IS_EMPLOYEE"));
			grid.SetCheckColumn(base.DataObject.GetFieldInfo("IS_BY_TAX"));
			// The DEBIT_CREDIT choices come from DebitCredit.GetDebitCreditList for the current
			// main object.
			grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("DEBIT_CREDIT"), DebitCredit.GetDebitCreditList(base.GARRERIAMain));
			grid.BindData();
		}

		public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				BaseEdit baseEdit = null;
				baseEdit = gridview.ActiveEditor;
				bool editorTagSet = false;
				try
				{
					// If Tag is null or not a bool, the cast throws and is swallowed, so
					// editorTagSet stays false and the cell is skipped.
					editorTagSet = (bool)baseEdit.Tag;
				}
				catch (Exception)
				{
				}
				// Acts only for a plain TextEdit (not a LookUpEdit) whose Tag is true, with a
				// focused column and a row handle of at least zero.
				if (!(gridview.ActiveEditor is LookUpEdit) && gridview.ActiveEditor is TextEdit && baseEdit != null && baseEdit.Tag != null && editorTagSet && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
				{
					GridColumn focusedColumn = gridview.FocusedColumn;
					int focusedRowHandle = gridview.FocusedRowHandle;
					// The typed value is stored in the row before any account lookup runs.
					grid.SetValue(focusedRowHandle, focusedColumn.FieldName, e.Value);
					string fieldName = focusedColumn.FieldName.ToUpper();
					if (fieldName == "ACCOUNT_ID" || fieldName == "SOURCE_ACCOUNT_ID")
					{
						ProcessGridColumn(grid, baseEdit, "DM_ACCOUNT", "1=1", focusedRowHandle, focusedColumn, new string[0], new string[0]);
						// The cell receives whatever value ProcessGridColumn left in the editor,
						// not the value originally typed.
						e.Value = baseEdit.EditValue;
					}
				}
			}
			catch (Exception exception)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(exception);
			}
		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				string fieldName = ncol.FieldName.ToUpper();
				if (fieldName == "ACCOUNT_ID" || fieldName == "SOURCE_ACCOUNT_ID")
				{
					ProcessLookupColumn(grid, textbox, "DM_ACCOUNT", "1=1", nrow, ncol, new string[0], new string[0]);
				}
			}
			catch (Exception exception)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(exception);
			}
		}

		/// <summary>
		/// Only creates the data object; the grid is filled later by BindGrid.
		/// </summary>
		public override void LoadData()
		{
			base.DataObject = new Dm_Payment_Account(base.GARRERIAMain);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override void SetTextFooter()
		{
			grid.CurrentColumnName.ToUpper();
			grid.CurrentCellValue.ToString();
			// The footer text is always cleared.
			grid.SetTextFooter(string.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Text = "FrmDm_Payment_Account_EditList";
			Name = "FrmDm_Payment_Account_EditList";
		}
	}
}

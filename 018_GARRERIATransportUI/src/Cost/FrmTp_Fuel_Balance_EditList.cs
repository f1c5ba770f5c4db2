/*
 * Edits the fuel-issue rows of a Tp_Fuel_Balance business object in a grid, on top of
 * FrmDataEditList. The overrides are hooks for the base form: LoadData creates the business
 * object, and BindGrid builds the columns from its DataSet and field info. GridTextBoxLookup opens
 * lookup lists for vehicle and driver cells. GridValidatingCell commits a typed value, then
 * recomputes AMOUNT as QUALITY times PRICE. BindGrid and the validation code both read DataObject,
 * so they rely on LoadData having set it.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using GARRERIA.TransportBusiness.Cost;
using System.Data;

namespace GARRERIA.TransportUI.Cost
{
	/// <summary>
	/// Summary description for FrmTp_Fuel_Balance_EditList.
	/// </summary>
	public class FrmTp_Fuel_Balance_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		/// <summary>
		/// Container created in InitializeComponent and released by Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FrmTp_Fuel_Balance_EditList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runtime constructor: InitializeComponent runs first, so the form's components exist
		/// before the footer flag, ConfigGrid and LoadLayout act on the form.
		/// </summary>
		public FrmTp_Fuel_Balance_EditList(GARRERIAMain ftsmain) : base(ftsmain)   
		{
			InitializeComponent();
			ShowTextFooter = false;
			ConfigGrid();
			LoadLayout();
		}

		public override void LoadData()
		{
			// Replaces DataObject with a new Tp_Fuel_Balance; the later grid and binding calls
			// read its DataSet, DataTable and TableName.
			DataObject = new GARRERIA.TransportBusiness.Cost.Tp_Fuel_Balance(GARRERIAMain);
		}

		public override void BindGrid()
		{
			this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetNumberColumn(DataObject.GetFieldInfo("PRICE"), 2);
			grid.SetNumberColumn(DataObject.GetFieldInfo("QUALITY"), 0);
			grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), 0);
			grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("VEHICLE_ID"), false);
			// TYPE_FUEL takes its choices from Tp_Fuel_Type.GetFuelTypeList; VAT_TAX_ID uses a
			// DM_VAT_TAX table that must already be in the same DataSet, because the Tables
			// indexer yields null for a missing name.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("TYPE_FUEL"), Tp_Fuel_Type.GetFuelTypeList(GARRERIAMain));
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("VAT_TAX_ID"), DataObject.DataSet.Tables["DM_VAT_TAX"], "VAT_TAX_NAME", "VAT_TAX_ID", ComboComType.NameOnly, false);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("DRIVER_ID"), false);
			this.grid.BindData();
		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{

				// The field name is upper-cased, so the match ignores its case; columns other than
				// VEHICLE_ID and DRIVER_ID get no lookup.
				switch (ncol.FieldName.ToUpper())
				{

					case "VEHICLE_ID":
						string[] insertfieldsVEHICLE = new string[] { "VEHICLE_ID" };
						string[] shows = new string[] { "VEHICLE_ID" };
						// 1=1 is an always-true condition, so it puts no restriction on the
						// DM_VEHICLE lookup.
						ProcessLookupColumn(gr, textbox, "DM_VEHICLE", "1=1", nrow, ncol, shows, insertfieldsVEHICLE);
						break;

					case "DRIVER_ID":
						string[] selects = new string[] { "EMPLOYEE_ID", "EMPLOYEE_NAME" };
						string[] inserts = new string[] { "EMPLOYEE_ID", "EMPLOYEE_NAME" };
						ProcessLookupColumn(gr, textbox, "HR_EMPLOYEE_INFO", "1=1", nrow, ncol, inserts, selects);
						break;
				}
			}
			catch (GARRERIAException fex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(fex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		public override void GridValidatingCell (GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{
				DevExpress.XtraEditors.BaseEdit edit = gridview.ActiveEditor;
				bool catchEvent = false;

				try
				{
					// The handler acts only when the editor's Tag is a boolean true; a non-bool
					// Tag or a null editor throws here, the exception is swallowed, and catchEvent
					// stays false.
					catchEvent = (bool)(edit.Tag);
				}
				catch (Exception)
				{
				}

				// Only plain text editors pass; lookup and date editors are excluded. A focused
				// column and a non-negative row handle are also required, so rows with negative
				// handles are skipped.
				if (!(gridview.ActiveEditor is LookUpEdit) && !(gridview.ActiveEditor is DateEdit) && gridview.ActiveEditor is TextEdit && edit != null && edit.Tag != null && catchEvent && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
				{
					GridColumn col = gridview.FocusedColumn;
					int nrow = gridview.FocusedRowHandle;
					GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;

					// Writes the typed value into the focused cell, then commits the binding's
					// current edit and the business object's edit, so the row read below already
					// holds the new value.
					gr.SetValue(nrow, col.FieldName, e.Value);

					this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
					DataObject.EndEdit();

					DataRow row = grid.ViewGrid.GetFocusedDataRow();
					double quality = 0;
					double price = 0;
					switch (col.FieldName.ToUpper())
					{
						case "VEHICLE_ID":
							ProcessGridColumn(gr, edit, "DM_VEHICLE", "1=1", nrow, col);
							e.Value = edit.EditValue;
							break;

						case "DRIVER_ID":							
							ProcessLookupColumn(gr, edit, "HR_EMPLOYEE_INFO", "1=1", nrow, col);
							break;
						case "QUALITY":
							if (row != null)
								if (row["QUALITY"].ToString() != "" && row["PRICE"].ToString() != "")
								{
									quality = Convert.ToDouble(row["QUALITY"]);
									price = Convert.ToDouble(row["PRICE"]);
									row["AMOUNT"] = quality * price;
								}
							break;

						case "PRICE":
							// PRICE repeats the QUALITY calculation and re-reads the focused row
							// first.
							row = grid.ViewGrid.GetFocusedDataRow();

							quality = 0;
							price = 0;
							if (row != null)
								if (row["QUALITY"].ToString() != "" && row["PRICE"].ToString() != "")
								{
									quality = Convert.ToDouble(row["QUALITY"]);
									price = Convert.ToDouble(row["PRICE"]);
									row["AMOUNT"] = quality * price;
								}
							break;
					}					
				}
			}
			catch (GARRERIAException fex)
			{
				// Errors from the lookup, the commit or the calculation go to the main exception
				// manager instead of escaping the validating event.
				GARRERIAMain.ExceptionManager.ProcessException(fex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		public override System.Type GetFrmDicList(string tablename)
		{
			// Returns the form type that GetTypeDic associates with the table name for its list
			// view.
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
			// Only an explicit dispose releases the components container; base.Dispose runs in
			// both cases.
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
			this.Text = "Cấp nhiên liệu";
			this.Name = "FrmTp_Fuel_Balance_EditList";
		}
		#endregion

	}
}

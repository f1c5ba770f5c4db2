/*
 * Edits Tp_Monthly_Ticket rows (bridge, vehicle, year, month, cost, purchase date) in a grid, on
 * top of FrmDataEditList. LoadData creates the business object that BindGrid reads. VEHICLE_ID is
 * the only column with lookup and validation handling, and both work against DM_VEHICLE.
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
	/// Summary description for FrmTp_Monthly_Ticket_EditList.
	/// </summary>
	public class FrmTp_Monthly_Ticket_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		/// <summary>
		/// Container created in InitializeComponent and released by Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FrmTp_Monthly_Ticket_EditList()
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
		public FrmTp_Monthly_Ticket_EditList(GARRERIAMain ftsmain) : base(ftsmain)   
		{
			InitializeComponent();
			ShowTextFooter = false;
			ConfigGrid();
			LoadLayout();
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.TransportBusiness.Cost.Tp_Monthly_Ticket(GARRERIAMain);
		}

		public override void BindGrid()
		{
			this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			// The BRIDGE_ID combo is built from a DM_BRIDGE table that must be in the DataObject's
			// DataSet, using BRIDGE_NAME and BRIDGE_ID.
			this.Grid.SetComboMultiColumn(DataObject.GetFieldInfo("BRIDGE_ID"), this.DataObject.DataSet.Tables["DM_BRIDGE"], "BRIDGE_NAME", "BRIDGE_ID", ComboComType.NameOnly, false);
			this.Grid.SetLookupTextColumn(DataObject.GetFieldInfo("VEHICLE_ID"));
			grid.SetNumberColumn(DataObject.GetFieldInfo("YEAR"), 0);
			grid.SetNumberColumn(DataObject.GetFieldInfo("MONTH"), 0);
			grid.SetNumberColumn(DataObject.GetFieldInfo("COST"), 0);
			grid.SetDateColumn(DataObject.GetFieldInfo("DATE_PURCHASE"));
			this.grid.BindData();
		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				// The upper-cased name must equal VEHICLE_ID; this call passes no field arrays to
				// ProcessLookupColumn.
				if (ncol.FieldName.ToUpper() == "VEHICLE_ID")
				{
					ProcessLookupColumn(gr, textbox, "DM_VEHICLE", "1=1", nrow, ncol);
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
					// A non-bool Tag or a null editor throws here; the exception is swallowed and
					// catchEvent stays false.
					catchEvent = (bool)(edit.Tag);
				}
				catch (Exception)
				{
				}

				// Continues only for a plain text editor with a true Tag, a focused column and a
				// non-negative row handle.
				if (!(gridview.ActiveEditor is LookUpEdit) && !(gridview.ActiveEditor is DateEdit) && gridview.ActiveEditor is TextEdit && edit != null && edit.Tag != null && catchEvent && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
				{
					GridColumn col = gridview.FocusedColumn;
					int nrow = gridview.FocusedRowHandle;
					GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;

					// The value is written and both edits are committed before processing, so the
					// row holds the typed vehicle id.
					gr.SetValue(nrow, col.FieldName, e.Value);

					this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
					DataObject.EndEdit();

					switch (col.FieldName.ToUpper())
					{
						case "VEHICLE_ID":
							ProcessGridColumn(gr, edit, "DM_VEHICLE", "1=1", nrow, col);
							// Copies the editor's value after processing back into e.Value, so the
							// cell ends with it.
							e.Value = edit.EditValue;
							break;
					}					
				}
			}
			catch (GARRERIAException fex)
			{
				// Errors go to the main exception manager rather than escaping the event.
				GARRERIAMain.ExceptionManager.ProcessException(fex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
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
			this.Text = "Mua vé tháng cầu phà";
			this.Name = "FrmTp_Monthly_Ticket_EditList";
		}
		#endregion

	}
}

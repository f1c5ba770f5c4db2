/*
 * Edits loading-cost rows of a Tp_Loading_Cost business object in a grid, on top of
 * FrmDataEditList. LoadData creates the business object that BindGrid reads to shape the columns.
 * GridTextBoxLookup opens item and item-class lists, passing both the id and name fields.
 * GridValidatingCell commits a typed item id and then runs it through ProcessGridColumn against
 * DM_ITEM.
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
	/// Summary description for FrmTp_Loading_Cost_EditList.
	/// </summary>
	public class FrmTp_Loading_Cost_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		/// <summary>
		/// Container created in InitializeComponent and released by Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FrmTp_Loading_Cost_EditList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// InitializeComponent must run before ConfigGrid and LoadLayout, which act on the form it
		/// sets up.
		/// </summary>
		public FrmTp_Loading_Cost_EditList(GARRERIAMain ftsmain) : base(ftsmain)   
		{
			InitializeComponent();
			ShowTextFooter = false;
			ConfigGrid();
			LoadLayout();
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.TransportBusiness.Cost.Tp_Loading_Cost(GARRERIAMain);
		}

		public override void BindGrid()
		{
			this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetNumberColumn(DataObject.GetFieldInfo("COST"), 0);
			// IS_FOLLOW_CLASS is shown as a check column; ITEM_ID and ITEM_CLASS_ID get lookup
			// text columns, while their name columns are plain text columns.
			grid.SetCheckColumn(DataObject.GetFieldInfo("IS_FOLLOW_CLASS"));
			grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_CLASS_NAME"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_NAME"), false);
			grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"), true);
			grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_CLASS_ID"), true);
			this.grid.BindData();
		}

		public override System.Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
		{
			try
			{
				string[] inserts;
				// Upper-casing makes the match case-insensitive; other columns get no lookup.
				switch (ncol.FieldName.ToUpper())
				{
					case "ITEM_ID":
						string[] selects = new string[] { "ITEM_ID", "ITEM_NAME" };
						inserts = new string[] { "ITEM_ID", "ITEM_NAME" };
						ProcessLookupColumn(gr, textbox, "DM_ITEM", "1=1", nrow, ncol, selects, inserts);
						break;
					case "ITEM_CLASS_ID":
						// selects is declared in the ITEM_ID section, but every section of a
						// switch shares one scope, so this section assigns it before use.
						selects = new string[] { "ITEM_CLASS_ID", "ITEM_CLASS_NAME" };
						inserts = new string[] { "ITEM_CLASS_ID", "ITEM_CLASS_NAME" };
						ProcessLookupColumn(gr, textbox, "DM_ITEM_CLASS", "1=1", nrow, ncol, inserts, selects);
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
					// A non-bool Tag or a null editor throws here; the exception is swallowed and
					// catchEvent stays false, which blocks the branch below.
					catchEvent = (bool)(edit.Tag);
				}
				catch (Exception)
				{
				}

				// Plain text editors only, with a focused column and a non-negative row handle;
				// lookup and date editors are skipped.
				if (!(gridview.ActiveEditor is LookUpEdit) && !(gridview.ActiveEditor is DateEdit) && gridview.ActiveEditor is TextEdit && edit != null && edit.Tag != null && catchEvent && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
				{
					GridColumn col = gridview.FocusedColumn;
					int nrow = gridview.FocusedRowHandle;
					GARRERIADataGrid gr = (GARRERIADataGrid)gridview.GridControl;

					gr.SetValue(nrow, col.FieldName, e.Value);

					// Commits the binding's current edit and the business object's edit after the
					// value is written, so processing sees the updated row.
					this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
					DataObject.EndEdit();

					switch (col.FieldName.ToUpper())
					{
						// Only ITEM_ID is processed here; a typed ITEM_CLASS_ID is just stored.
						// After processing, the editor's value is copied back into e.Value, so the
						// cell keeps what the editor holds.
						case "ITEM_ID":
							ProcessGridColumn(gr, edit, "DM_ITEM", "1=1", nrow, col);
							e.Value = edit.EditValue;
							break;
					}					
				}
			}
			catch (GARRERIAException fex)
			{
				// Exceptions are handed to the main exception manager rather than leaving the
				// validating event.
				GARRERIAMain.ExceptionManager.ProcessException(fex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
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
			this.Text = "Cước bốc dỡ hàng";
			this.Name = "FrmTp_Loading_Cost_EditList";
		}
		#endregion

	}
}

/*
 * Grid form listing email templates. LoadData creates the Dm_Email_Template data object, and
 * BindGrid turns its table into grid columns for template ID, title, body, SMS title, SMS body and
 * the active flag. The constructor hides the text footer, configures the grid and loads the
 * layout. Cell validation copies a typed text value into the grid row and commits it before any
 * column-specific lookup runs. Lookup requests are routed by column name, and errors in both paths
 * go to the exception manager instead of propagating.
 */
namespace GARRERIA.ShareUI.Acc
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Classes;

	using GARRERIA.ShareBusiness.Acc;
	
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraEditors.Controls;

	public class FrmDm_Email_Template_EditList : FrmDataEditList
	{
		private System.ComponentModel.Container components = null;

		#region Methods
		public FrmDm_Email_Template_EditList()
		{
			InitializeComponent();

		}
		
        public FrmDm_Email_Template_EditList(GARRERIAMain ftsmain) : base(ftsmain)		
		{
			InitializeComponent();

			ShowTextFooter = false;
            
			ConfigGrid(); ;
			LoadLayout();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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


		#region Component Designer generated code
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Location = new System.Drawing.Point(0, 216);
			this.groupGrid.Padding = new System.Windows.Forms.Padding(5, 5, 8, 8);
			this.groupGrid.Size = new System.Drawing.Size(456, 0);
			// 
			// groupBox
			// 
			this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupBox.Location = new System.Drawing.Point(0, 192);
			this.groupBox.Size = new System.Drawing.Size(456, 158);
			// 
			// split
			// 
			this.split.Location = new System.Drawing.Point(497, 6);
			this.split.Size = new System.Drawing.Size(5, 0);
			// 
			// groupTop
			// 
			this.groupTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupTop.Location = new System.Drawing.Point(0, 58);
			this.groupTop.Size = new System.Drawing.Size(456, 158);
			// 
			// FrmDm_Email_Template_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.ClientSize = new System.Drawing.Size(456, 350);
			this.Name = "FrmDm_Email_Template_EditList";
			this.Text = "FrmDm_Email_Template_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Common
		public override void BindGrid()
		{
			// Columns are declared between CreateGrid and BindData. Only TEMPLATE_ID passes true
			// as the second argument, and ACTIVE is shown as a check column.
			grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);			
			grid.SetTextColumn(DataObject.GetFieldInfo("TEMPLATE_ID"), true);
			grid.SetTextColumn(DataObject.GetFieldInfo("TITLE"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("BODY"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("SMS_TITLE"), false);
			grid.SetTextColumn(DataObject.GetFieldInfo("SMS_BODY"), false);
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.BindData();
		}
		
		public override void LoadData()
		{
			DataObject = new Dm_Email_Template(GARRERIAMain);
		}
		
		public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e) 
		{
			try 
			{
				BaseEdit textbox = null;				
				textbox = gridview.ActiveEditor;
				bool istextbox = false;
				try 
				{
					// The unboxing cast throws when Tag is null or not a bool; the empty catch
					// then leaves istextbox false, so the cell is skipped.
					istextbox = (bool) textbox.Tag;
				} catch (Exception) 
				{
				}

				// Only plain text editors qualify: a LookUpEdit, which also derives from TextEdit,
				// is excluded, and Tag must hold the boolean true.
				if (!(gridview.ActiveEditor is LookUpEdit) &&
					((gridview.ActiveEditor is TextEdit) &&
					(textbox != null) &&
					(textbox.Tag != null)) &&
					istextbox) 
				{
					// Negative row handles, as used by group rows and the new-item row, are
					// skipped.
					if ((gridview.FocusedColumn != null) && (gridview.FocusedRowHandle >= 0)) 
					{
						GridColumn col = gridview.FocusedColumn;
						int row = gridview.FocusedRowHandle;
						// The typed value is written to the row and committed to DataObject before
						// the lookup runs.
						grid.SetValue(row, col.FieldName, e.Value);
						DataObject.EndEdit();						
						switch(col.FieldName.ToUpper())
						{													
							case "ITEM_CLASS1_ID":								
								ProcessGridColumn(Grid, textbox, "DM_ITEM_CLASS1", "1=1", row, col,
									new string[] {"ITEM_CLASS1_ID", "ITEM_CLASS1_NAME"},
									new string[] {"ITEM_CLASS1_ID", "ITEM_CLASS1_NAME"});
								// The validated value is replaced by whatever the lookup left in
								// the editor.
								e.Value = textbox.EditValue;
								break;		
							case "ITEM_ID":
								ProcessGridColumn(Grid, textbox, "DM_ITEM", "1=1", row, col,
									new string[] {"ITEM_ID", "ITEM_NAME"},
									new string[] {"ITEM_ID", "ITEM_NAME"});
								e.Value = textbox.EditValue;
								break;
						}
					}
				}				
			} 
			catch (GARRERIAException epa) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(epa);
			} 
			catch (Exception ex) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol) 
		{
			try 
			{				
				// Field names are compared upper-cased, so "item_id" and "ITEM_ID" take the same
				// branch.
				switch(ncol.FieldName.ToUpper())
				{
					case "ITEM_CLASS1_ID":						
						ProcessLookupColumn(Grid, textbox, "DM_ITEM_CLASS1", "1=1", nrow, ncol,
							new string[] {"ITEM_CLASS1_ID", "ITEM_CLASS1_NAME"},
							new string[] {"ITEM_CLASS1_ID", "ITEM_CLASS1_NAME"});
						break;
					case "ITEM_ID":						
						ProcessLookupColumn(Grid, textbox, "DM_ITEM", "1=1", nrow, ncol,
							new string[] {"ITEM_ID", "ITEM_NAME"},
							new string[] {"ITEM_ID", "ITEM_NAME"});
						break;
				}				
			} 
			catch (Exception e) 
			{
				GARRERIAMain.ExceptionManager.ProcessException(e);
			}
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

		public override void SetTextFooter()
		{
			string focusedColumnName = grid.CurrentColumnName.ToUpper();
			string strfieldvalue = grid.CurrentCellValue.ToString();			
			// Whatever cell is focused, the footer ends up as empty text.
			grid.SetTextFooter(string.Empty);
		}		
		#endregion
	}
}

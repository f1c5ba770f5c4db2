/*
 * Shows an editable grid of rows from a CA_BOM data object (job, item, quantity, valid date) and a
 * job combo above it. The constructor fills the combo from the DM_JOB table in the data object's
 * DataSet. When the combo changes, the handler either reloads the data for the chosen job or, if
 * there are unsaved edits, puts the old job back. The button asks for a date and passes the
 * selected job ID and that date to CopyData. Cell validation and lookup send JOB_ID and ITEM_ID
 * codes to the base-form helpers, which read DM_JOB or DM_ITEM and fill the matching name column.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness.Cost;
using GARRERIA.Base.Utilities;
using GARRERIA.AccUI.Systems;
using GARRERIA.Tools;

namespace GARRERIA.AccUI.Cost
{
	/// <summary>
	/// Summary description for FrmCA_BOM_EditList.
	/// </summary>
	public class FrmCA_BOM_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		private GARRERIA.Base.Controls.GARRERIASingleComboCom txtJob_Id;
		private GARRERIA.Base.Controls.GARRERIAButton cmdChange;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmCA_BOM_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain)
		{	
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.ShowTextFooter = false;
			
			this.ConfigGrid();
			this.LoadLayout();
			ArrayList objArray = new ArrayList();
			// DM_JOB must already be in the data object's DataSet at this point. Each row becomes
			// an ObjectInfo of JOB_ID and JOB_NAME, so an empty table leaves the combo with no
			// items.
			foreach (DataRow dataRow in base.DataObject.DataSet.Tables["DM_JOB"].Rows)
			{
				ObjectInfo objectInfo = new ObjectInfo(dataRow["JOB_ID"].ToString(), dataRow["JOB_NAME"].ToString());
				objArray.Add(objectInfo);
			}
			txtJob_Id.Set(objArray);
			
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

		#region Windows Form Designer generated code


		private void InitializeComponent()
		{
			this.txtJob_Id = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
			this.cmdChange = new GARRERIA.Base.Controls.GARRERIAButton();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Size = new System.Drawing.Size(547, 288);
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.cmdChange);
			this.groupBox.Controls.Add(this.txtJob_Id);
			this.groupBox.Location = new System.Drawing.Point(0, 314);
			this.groupBox.NoBorderColor = true;
			this.groupBox.Size = new System.Drawing.Size(547, 36);
			// 
			// txtJob_Id
			// 
			this.txtJob_Id.BackColor = System.Drawing.Color.Transparent;
			this.txtJob_Id.HelpText = "";
			this.txtJob_Id.LabelLength = 60;
			this.txtJob_Id.LabelText = "Công việc:";
			this.txtJob_Id.Location = new System.Drawing.Point(3, 6);
			this.txtJob_Id.Name = "txtJob_Id";
			this.txtJob_Id.Size = new System.Drawing.Size(374, 20);
			this.txtJob_Id.TabIndex = 5;
			this.txtJob_Id.Text = "Công việc:";
			this.txtJob_Id.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.txtJob_Id_ComboChange);
			// 
			// cmdChange
			// 
			this.cmdChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdChange.HelpText = "";
			this.cmdChange.Location = new System.Drawing.Point(443, 6);
			this.cmdChange.Name = "cmdChange";
			this.cmdChange.Size = new System.Drawing.Size(92, 23);
			this.cmdChange.TabIndex = 30;
			this.cmdChange.Text = "Đổi định mức";
			this.cmdChange.Click += new System.EventHandler(this.cmdChange_Click);
			// 
			// FrmCA_BOM_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(547, 350);
			this.Name = "FrmCA_BOM_EditList";
			this.Text = "FrmCA_BOM_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void LoadData()
		{
			// Only creates the CA_BOM object; the grid, the combo and the handlers all read it
			// through DataObject.
			this.DataObject = new CA_BOM(this.GARRERIAMain);	
		}

		public override void BindGrid()
		{

			// JOB_ID and ITEM_ID are lookup columns, served by GridTextBoxLookup and
			// GridValidatingCell below. The name columns are filled from the lookups rather than
			// typed.
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("JOB_ID"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("JOB_NAME"), false);
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ITEM_ID"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ITEM_NAME"), false);
			// QUANTITY uses a fixed 5 decimals, unlike the budget form, which reads its decimals
			// from system variables.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("QUANTITY"), 5);
			this.grid.SetDateColumn(this.DataObject.GetFieldInfo("VALID_DATE"));		
			
			this.grid.BindData();
		}

		public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, 
			DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{				
				DevExpress.XtraEditors.BaseEdit control = null;
				control = gridview.ActiveEditor;
				bool valueChanged = false;
				// If Tag is null or not a bool, or there is no active editor, the cast throws.
				// valueChanged then stays false and the cell is treated as unchanged.
				try
				{	
					valueChanged = (bool)control.Tag;
				}
				catch{}
				// Only plain text editors (not LookUpEdit) flagged as changed, on a real row, go
				// further. DevExpress uses negative handles for group and new-item rows.
				if ((!(gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)) 
					&& gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit
					&& control != null && control.Tag != null && valueChanged
					&& gridview.FocusedColumn != null
					&& gridview.FocusedRowHandle >=0)
				{
					DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
					int rowHandle = gridview.FocusedRowHandle;	
											
					// The typed value is written and committed with EndEdit before the lookup
					// runs, so ProcessGridColumn sees the new code in the row.
					this.grid.SetValue(rowHandle,col.FieldName,e.Value);
					this.DataObject.EndEdit();

					switch (col.FieldName.ToUpper()) 
					{
						case "JOB_ID":
							base.ProcessGridColumn(Grid,control,"DM_JOB","1=1",rowHandle,col,
								new string[]{"JOB_NAME"}, new string[]{"JOB_NAME"}); 
							// The grid keeps whatever the editor holds after processing, not the
							// raw typed value.
							e.Value = control.EditValue;					
							break;
						case "ITEM_ID":
							base.ProcessGridColumn(Grid,control,"DM_ITEM","1=1",rowHandle,col,
								new string[]{"ITEM_NAME"}, new string[]{"ITEM_NAME"});
							e.Value = control.EditValue;					
							break;
					}
				}
			}
			catch (GARRERIA.Base.Systems.GARRERIAException ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
			try
			{
				// Uses the same tables and name-column mapping as GridValidatingCell, so the
				// lookup button and typing give the same result.
				switch (ncol.FieldName.ToUpper()) 
				{
					case "JOB_ID":
						base.ProcessLookupColumn(gr,textbox,"DM_JOB","1=1",nrow,ncol,
							new string[]{"JOB_NAME"}, new string[]{"JOB_NAME"});
						break;
					case "ITEM_ID":
						base.ProcessLookupColumn(gr,textbox,"DM_ITEM","1=1",nrow,ncol,
							new string[]{"ITEM_NAME"}, new string[]{"ITEM_NAME"});
						break;
				}
			}
			catch (GARRERIA.Base.Systems.GARRERIAException ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDicAcc.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDicAcc.GetTypeEditDetail(tablename);
		}

		private void cmdChange_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no job selected, the button does nothing.
				if(txtJob_Id.ComboBox.SelectedItem !=null)
				{
					GARRERIA.Base.Forms.FrmGetDate frm = new GARRERIA.Base.Forms.FrmGetDate(GARRERIAMain, 
						GARRERIAMain.FormManager.GetSettingOrDefault(this.Name,"TXTNEWDATE","TEXT","STRING","Ngày hiệu lực").ToString(),
						GARRERIAMain.FormManager.GetSettingOrDefault(this.Name,"TXTNEWDATE","TEXT","STRING","Ngày hiệu lực").ToString());
					frm.ShowDialog();
					// CopyData runs only on a Yes result, with the selected job's ID and the date
					// from the dialog.
					if(	frm.DialogResult == System.Windows.Forms.DialogResult.Yes)
					{
						
						((CA_BOM)this.DataObject).CopyData(((ObjectInfo)txtJob_Id.ComboBox.SelectedItem).ID,frm.RetVal);
					}
				}
			}
			catch (GARRERIA.Base.Systems.GARRERIAException ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		/// <summary>
		/// When false, the next ComboChange is treated as the code's own restore of the selection;
		/// it only resets the flag to true.
		/// </summary>
		bool ComboFire = true;
		private void txtJob_Id_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
		{
			try
			{
				if (ComboFire)
				{
					// With unsaved edits, the combo is set back to the job the data object still
					// holds, and nothing is reloaded. The flag is cleared first, so a ComboChange
					// raised by that assignment is swallowed. If no item matches JobID, the new
					// selection stays on screen over the old data.
					if (CheckChanged() == GARRERIA.Base.Forms.ChangedStatus.YesChanged)
					{
						foreach (ObjectInfo objectInfo in txtJob_Id.ComboBox.Properties.Items)
						{
							if (objectInfo.ID == ((CA_BOM) this.DataObject).JobID)
							{
								ComboFire = false;
								txtJob_Id.ComboBox.SelectedItem = objectInfo;
								break;
							}
						}
						
						return;
					}
					((CA_BOM) this.DataObject).SetJobID(((ObjectInfo) txtJob_Id.ComboBox.SelectedItem).ID);
					// LoadData runs after SetJobID, so it uses the newly chosen job ID.
					this.DataObject.LoadData();
				}
				else
				{
					ComboFire = true;
				}
			}
			catch (GARRERIA.Base.Systems.GARRERIAException ex)
			{
				// Resetting the flag on error keeps a failed restore from swallowing the user's
				// next real change.
				ComboFire = true;
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
		
	}
}

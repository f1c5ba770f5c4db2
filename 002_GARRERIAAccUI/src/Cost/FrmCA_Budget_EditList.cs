/*
 * Shows an editable grid of CA_Budget rows in one of two modes, chosen by the byperiod argument.
 * In period mode the user must choose a period before the form is built, and the job picker is
 * hidden. Otherwise the data uses a period built from DayStartOfFirstYear, and the job picker
 * reloads the data when its code changes. The Copy button asks for confirmation, then copies data
 * from a chosen period or job. Cell validation fills names for account, job and expense codes, and
 * copies ORIGINAL_AMOUNT into AMOUNT while AMOUNT is still zero.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness.Cost;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.AccUI.Systems;


namespace GARRERIA.AccUI.Cost
{
	/// <summary>
	/// Summary description for FrmCA_Budget_EditList.
	/// </summary>
	public class FrmCA_Budget_EditList : GARRERIA.Base.Forms.FrmDataEditList
	{
		private GARRERIA.Base.Controls.GARRERIAButton cmdCopy;
		private GARRERIA.Base.Controls.GARRERIANameIDCom txtJob_ID;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set at the start of the constructor and read later by the LoadLayout override and
		/// cmdCopy_Click.
		/// </summary>
		bool mByPeriod = false;

		public FrmCA_Budget_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool byperiod) : base(ftsmain)
		{
			//
			// Required for Windows Form Designer support
			//
			mByPeriod = byperiod;
			InitializeComponent();
			// This must come after InitializeComponent, which sets Name to
			// "FrmCA_Budget_EditList". For example, the result is "FRMCA_BUDGET_EDITLIST_PERIOD".
			if (byperiod)
				this.Name = this.Name.ToUpper().Trim()+"_PERIOD";

			this.ConfigGrid();
			this.LoadLayout();
			// In period mode, any dialog result other than Yes throws a GARRERIAException with an
			// empty message, so the constructor does not finish. Otherwise all four dates of the
			// ReportPeriod are DayStartOfFirstYear.
			if (byperiod)
			{
				FrmGetPeriod frm = new FrmGetPeriod(this.GARRERIAMain);
				if (frm.ShowDialog() == DialogResult.Yes)
				{
					((CA_Budget)this.DataObject).DataPeriod = frm.Period;
					((CA_Budget)DataObject).LoadData();
				}
				else
					throw new GARRERIAException(string.Empty);
			}
			else
			{
				((CA_Budget)this.DataObject).DataPeriod = new ReportPeriod("",GARRERIAMain.DayStartOfFirstYear,GARRERIAMain.DayStartOfFirstYear,GARRERIAMain.DayStartOfFirstYear,GARRERIAMain.DayStartOfFirstYear);
				((CA_Budget)this.DataObject).LoadData();
			}
			// Bound only after the data has loaded, because the picker reads DM_JOB from that same
			// DataSet.
			txtJob_ID.Set(this.GARRERIAMain,this.DataObject.DataSet,"DM_JOB",false);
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdCopy = new GARRERIA.Base.Controls.GARRERIAButton();
			this.txtJob_ID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Size = new System.Drawing.Size(547, 279);
			// 
			// groupBox
			// 
			this.groupBox.BlankWidth = 4;
			this.groupBox.Controls.Add(this.txtJob_ID);
			this.groupBox.Controls.Add(this.cmdCopy);
			this.groupBox.Location = new System.Drawing.Point(0, 305);
			this.groupBox.Size = new System.Drawing.Size(547, 45);
			// 
			// cmdCopy
			// 
			this.cmdCopy.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cmdCopy.HelpText = "";
			this.cmdCopy.Location = new System.Drawing.Point(453, 10);
			this.cmdCopy.Name = "cmdCopy";
			this.cmdCopy.Size = new System.Drawing.Size(82, 23);
			this.cmdCopy.TabIndex = 9;
			this.cmdCopy.Text = "Copy ...";
			this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
			// 
			// txtJob_ID
			// 
			this.txtJob_ID.HelpText = "";
			this.txtJob_ID.IsChanged = false;
			this.txtJob_ID.LabelText = "Công việc";
			this.txtJob_ID.Location = new System.Drawing.Point(12, 10);
			this.txtJob_ID.Name = "txtJob_ID";
			this.txtJob_ID.Size = new System.Drawing.Size(367, 21);
			this.txtJob_ID.TabIndex = 10;
			this.txtJob_ID.Text = "Công việc";
			this.txtJob_ID.TextIDLength = 67;
			this.txtJob_ID.TextNameLength = 220;
			this.txtJob_ID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtJob_ID_Lookup);
			this.txtJob_ID.Leave += new System.EventHandler(this.txtJob_ID_TextLeave);
			// 
			// FrmCA_Budget_EditList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(547, 350);
			this.Name = "FrmCA_Budget_EditList";
			this.Text = "FrmCA_Budget_EditList";
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		public override void LoadData()
		{
			// Creates the CA_Budget that the constructor and handlers cast DataObject to. Any
			// other type would make those casts throw.
			this.DataObject = new CA_Budget(this.GARRERIAMain);	
		}

		public override void BindGrid()
		{
			this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_ID"));
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("JOB_ID"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("JOB_NAME"), false);
			this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("EXPENSE_ID"));
			this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EXPENSE_NAME"), false);
			// QUANTITY uses DECIMAL_QTY, the base amount columns use DECIMAL_AMOUNT, and the
			// _EXTRA columns use DECIMAL_AMOUNT_ORIG.
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("QUANTITY"), (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ORIGINAL_AMOUNT"), (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ORIGINAL_AMOUNT_EXTRA"), (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT"), (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("AMOUNT_EXTRA"), (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ACTUAL"), (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
			this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ACTUAL_EXTRA"), (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
						
			// ORGANIZATION_ID becomes a name-only combo over DM_ORGANIZATION, limited by the
			// filter that GetOrganizationFilter builds from that table.
			grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), 
				this.DataObject.DataSet.Tables["DM_ORGANIZATION"],
				GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain,this.DataObject.DataSet.Tables["DM_ORGANIZATION"]),
				"ORGANIZATION_NAME", "ORGANIZATION_ID", GARRERIA.Base.Controls.ComboComType.NameOnly,true);
			
			this.grid.BindData();
		}

		private void cmdCopy_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The user must first accept the delete-all-current-records message; answering No
				// leaves everything unchanged.
				if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_DELETE_ALL_CURRENT_RECORD_CONFIRM")) == System.Windows.Forms.DialogResult.Yes)
				{
					// Period mode copies from a chosen period and job mode from a chosen job. Each
					// dialog is closed whatever its result.
					if (mByPeriod)
					{
						FrmGetPeriod frm = new FrmGetPeriod(this.GARRERIAMain);
						if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
						{
							((CA_Budget)this.DataObject).CopyPeriodData(frm.Period);
						}
						frm.Close();
					}
					else
					{
						FrmGetJob frm = new FrmGetJob(this.GARRERIAMain);
						if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
						{
							((CA_Budget)this.DataObject).CopyData(frm.JobID);
						}
						frm.Close();
					}
				}


			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			try
			{				
				DevExpress.XtraEditors.BaseEdit control = null;
				control = gridview.ActiveEditor;
				bool valueChanged = false;
				try
				{	
					// Same Tag rule as in the BOM form: a missing or non-bool Tag counts as
					// unchanged.
					valueChanged = (bool)control.Tag;
				}
				catch{}
				if ((!(gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)) 
					&& gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit
					&& control != null && control.Tag != null && valueChanged
					&& gridview.FocusedColumn != null
					&& gridview.FocusedRowHandle >=0)
				{
					DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
					int rowHandle = gridview.FocusedRowHandle;	
											
					this.grid.SetValue(rowHandle,col.FieldName,e.Value);
					this.DataObject.EndEdit();

					switch (col.FieldName.ToUpper()) 
					{
						case "ACCOUNT_ID":
							// Null mappings mean no name column is filled for an account code.
							base.ProcessGridColumn(Grid,control,"DM_ACCOUNT","1=1",rowHandle,col,
								null,null); 
							e.Value = control.EditValue;					
							break;
						case "JOB_ID":
							base.ProcessGridColumn(Grid,control,"DM_JOB","1=1",rowHandle,col,
								new string[]{"JOB_NAME"}, new string[]{"JOB_NAME"}); 
							e.Value = control.EditValue;					
							break;
						case "EXPENSE_ID":
							base.ProcessGridColumn(Grid,control,"DM_EXPENSE","1=1",rowHandle,col,
								new string[]{"EXPENSE_NAME"}, new string[]{"EXPENSE_NAME"}); 
							e.Value = control.EditValue;					
							break;							
						// AMOUNT is copied only while it is zero. For example, with AMOUNT 0,
						// entering 1000 gives AMOUNT 1000; with AMOUNT 500 it stays 500. A DBNull
						// AMOUNT makes the cast throw, and the outer catch reports it.
						case "ORIGINAL_AMOUNT":
							// Khi thay doi so renbevan goc thi cung thay doi so renbevan tuong ung luon
							if ((decimal)grid.GetValue(rowHandle,"AMOUNT") == 0)
								grid.SetValue(rowHandle,"AMOUNT",e.Value);
							break;
					}
				}
		
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
		{
			try
			{
				switch (ncol.FieldName.ToUpper()) 
				{
					case "ACCOUNT_ID":
						base.ProcessLookupColumn(gr,textbox,"DM_ACCOUNT","1=1",nrow,ncol,
							null, null);
						break;
					case "JOB_ID":
						base.ProcessLookupColumn(gr,textbox,"DM_JOB","1=1",nrow,ncol,
							new string[]{"JOB_NAME"}, new string[]{"JOB_NAME"});
						break;
					case "EXPENSE_ID":
						base.ProcessLookupColumn(gr,textbox,"DM_EXPENSE","1=1",nrow,ncol,
							new string[]{"EXPENSE_NAME"}, new string[]{"EXPENSE_NAME"});
						break;
				}
		
			}
			catch (Exception ex)
			{
				GARRERIAMain.ExceptionManager.ProcessException(ex);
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

		private void txtJob_ID_TextLeave(object sender, System.EventArgs e)
		{
			try
			{
				// If the code changed and there are no unsaved edits, the data object takes the
				// new JobID and reloads. With unsaved edits, the box is set back to the current
				// JobID. A null EditValue makes ToString throw, which is reported.
				txtJob_ID.ProcessMa();
				if (txtJob_ID.IsChanged)
				{
					if (CheckChanged() != GARRERIA.Base.Forms.ChangedStatus.YesChanged)
					{
						((CA_Budget) this.DataObject).JobID = txtJob_ID.txtID.EditValue.ToString();
						this.DataObject.LoadData();
					}
					else
					{
						txtJob_ID.txtID.EditValue = ((CA_Budget) this.DataObject).JobID;
					}
				}
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}

		private void txtJob_ID_Lookup(object sender, System.EventArgs e)
		{
			try
			{
				// Same flow as txtJob_ID_TextLeave, but it starts from the lookup dialog instead
				// of leaving the box.
				txtJob_ID.ProcessLookup();
				if (txtJob_ID.IsChanged)
				{
					if (CheckChanged() != GARRERIA.Base.Forms.ChangedStatus.YesChanged)
					{
						((CA_Budget) this.DataObject).JobID = txtJob_ID.txtID.EditValue.ToString();
						this.DataObject.LoadData();
					}
					else
					{
						txtJob_ID.txtID.EditValue = ((CA_Budget) this.DataObject).JobID;
					}
				}
			}
			catch (Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}		
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			// The job picker is shown only in job mode.
			if (mByPeriod)
			{				
				txtJob_ID.Visible = false;
			}
			else
			{				
				txtJob_ID.Visible = true;
			}
		}
	}
}

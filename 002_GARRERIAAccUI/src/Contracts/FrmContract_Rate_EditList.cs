/*
 * An editable grid of contract interest rates. Each row links a contract, account, product detail
 * and currency to a rate type, two percentages and a valid date. LoadData builds a Contract_Rate
 * object. The constructor then sets the contract type on that object, reloads it and builds the
 * grid columns with BindGrid1. While a cell is being validated, or when a lookup button is
 * pressed, the typed code is resolved against a dictionary table. Picking a contract fills the
 * row's product detail, currency and account from the contract's row in the object's CONTRACT
 * table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

using GARRERIA.AccBusiness.Contracts;
using GARRERIA.AccUI.Systems;
using DevExpress.XtraEditors.Controls;

namespace GARRERIA.AccUI.Contracts
{
	/// <summary>
	/// Summary description for FrmContract_Rate_EditList.
	/// </summary>
	public class FrmContract_Rate_EditList : FrmDataEditList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Contract type given to the constructor and used by LoadData when it builds the rate
        /// object.
        /// </summary>
        private string mContractType;
        /// <summary>
        /// Typed copy of DataObject, assigned only in LoadData.
        /// </summary>
        private Contract_Rate mContract_Rate;

        public FrmContract_Rate_EditList(GARRERIAMain ftsmain, string contracttype)
            : base(ftsmain)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            mContractType = contracttype;
            // mContract_Rate is set only by LoadData, so LoadData must already have run before the
            // line above. At that point mContractType was still null. Setting ContractType on the
            // existing object and calling its LoadData makes the data match the requested type.
            mContract_Rate.ContractType = mContractType;
            mContract_Rate.LoadData();
			// BindGrid1 reads DataObject's DataSet and table, so it runs after the object has been
			// given its type and loaded.
			BindGrid1();
            ConfigGrid();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Padding = new System.Windows.Forms.Padding(5, 5, 8, 8);
            this.groupGrid.Size = new System.Drawing.Size(766, 249);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 345);
            this.groupBox.Size = new System.Drawing.Size(766, 70);
            // 
            // split
            // 
            this.split.Location = new System.Drawing.Point(209, 5);
            this.split.Size = new System.Drawing.Size(5, 236);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(766, 70);
            // 
            // FrmContract_Rate_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(766, 415);
            this.Name = "FrmContract_Rate_EditList";
            this.Text = "FrmContract_Rate_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Overrides
        public override void LoadData()
        {
            // Any call made before the constructor stores mContractType passes null here.
            this.DataObject = new GARRERIA.AccBusiness.Contracts.Contract_Rate(GARRERIAMain, mContractType);
            this.mContract_Rate = (GARRERIA.AccBusiness.Contracts.Contract_Rate)DataObject;
        }
		public void BindGrid1()
		{
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("CONTRACT_NO"), true);
            // Contract type and rate type are chosen from lists built from GARRERIAMain, not typed
            // freely.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("CONTRACT_TYPE"), ContractType.GetContractTypeList(GARRERIAMain));
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("ACCOUNT_ID"));
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_ID"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("CURRENCY_ID"));
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("RATE_TYPE"), RateType.GetRateTypeList(GARRERIAMain));
            // Both rates are percent columns shown with 2 decimal places.
            grid.SetPercentColumn(this.DataObject.GetFieldInfo("INTEREST_RATE"), 2);
            grid.SetPercentColumn(this.DataObject.GetFieldInfo("OVER_INTEREST_RATE"), 2);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("VALID_DATE"));
            grid.BindData();
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
        #region Set footer
        public override void SetTextFooter()
        {
            // Whatever the current column is, the footer is set to an empty string.
            string columnName = grid.CurrentColumnName.ToUpper();
            string cellValue = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }
        #endregion
        #region event Grid
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit textbox = null;
                // ActiveEditor can be null when no cell is being edited. The Tag cast below then
                // throws, and the empty catch leaves tagValue false.
                textbox = gridview.ActiveEditor;
                bool tagValue = false;
                try
                {
                    // A Tag that is missing or not a bool also ends up here, leaving tagValue
                    // false, so the cell is skipped.
                    tagValue = (bool)textbox.Tag;
                }
                catch (Exception)
                {
                }
                // Only plain text editors whose Tag is true are processed. Lookup editors are left
                // out even though LookUpEdit is itself a text editor type.
                if ((textbox != null) && (textbox.Tag != null) && tagValue
                    && ((!(gridview.ActiveEditor is LookUpEdit) && (gridview.ActiveEditor is TextEdit))))
                {
                    // Negative row handles are not data rows, for example the new-item row or
                    // group rows, so nothing is written for them.
                    if ((gridview.FocusedColumn != null) && (gridview.FocusedRowHandle >= 0))
                    {
                        GridColumn currentColumn = gridview.FocusedColumn;
                        int nrow = gridview.FocusedRowHandle;
                        // Update grid record to current object
                        grid.SetValue(nrow, currentColumn.FieldName, e.Value);
                        // Update current object
                        ((GARRERIA.AccBusiness.Contracts.Contract_Rate)this.DataObject).EndEdit();

                        // The value is written to the grid and committed before the switch because
                        // Contract_Changed reads CONTRACT_NO back from the grid row.
                        switch (currentColumn.FieldName.ToUpper())
                        {
                            case "CONTRACT_NO":
                                Contract_Changed(nrow);
                                break;
                            case "ACCOUNT_ID":
                                {
                                    // The typed account code is resolved against DM_ACCOUNT with
                                    // the filter "1=1", which places no restriction on rows.
                                    ProcessGridColumn((GARRERIADataGrid)gridview.GridControl, textbox, "DM_ACCOUNT", "1=1",
                                            nrow, currentColumn, null, null);
                                    // e.Value is replaced with the editor value after processing,
                                    // so the resolved code is what gets validated.
                                    e.Value = textbox.EditValue;
                                    break;
                                }
                            case "CURRENCY_ID":
                                {

                                    ProcessGridColumn((GARRERIADataGrid)gridview.GridControl, textbox, "DM_CURRENCY", "1=1",
                                            nrow, currentColumn, null, null);
                                    e.Value = textbox.EditValue;
                                    break;
                                }
                            
                            case "PR_DETAIL_ID":
                                {
                                    // Besides resolving the code, this copies DM_PR_DETAIL's
                                    // PR_DETAIL_NAME into the row's PR_DETAIL_NAME column.
                                    ProcessGridColumn((GARRERIADataGrid)gridview.GridControl, textbox, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1",
                                            nrow, currentColumn, new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });
                                    e.Value = textbox.EditValue;
                                    break;
                                }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Both catches send the error to the shared ExceptionManager, so a failure while
                // processing a cell does not propagate out of validation.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            
        }
        //Function Process Grid
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // This is the lookup-button path. It uses the same tables and filters as the
                // validation switch, and the product detail lookup copies the name in the same
                // way.
                switch (ncol.FieldName.ToUpper())
                {
                    case "ACCOUNT_ID":
                        {
                            ProcessLookupColumn(gr, textbox, "dm_account", "1=1", nrow, ncol);
                            break;
                        }
                    case "CURRENCY_ID":
                        {

                            ProcessLookupColumn(gr, textbox, "DM_CURRENCY", "1=1", nrow, ncol);
                            break;
                        }
                    
                    case "PR_DETAIL_ID":
                        {
                            ProcessLookupColumn(gr, textbox, "DM_PR_DETAIL","PR_DETAIL_ID,PR_DETAIL_NAME", 
                                "1=1", nrow, ncol, new string[] { "PR_DETAIL_NAME" }, new string[] { "PR_DETAIL_NAME" });
                            break;
                        }
                    case "CONTRACT_NO":
                        {
                            // After a contract is picked from CONTRACT, the dependent columns of
                            // the row are filled straight away.
                            ProcessLookupColumn(gr, textbox, "CONTRACT", "1=1", nrow, ncol);
                            Contract_Changed(nrow);
                            break;
                        }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
		#endregion
        #endregion
        #region Function return
        private void Contract_Changed(int nrow)
        {
            // Rows.Find needs a primary key on the CONTRACT table. The grid value is trimmed
            // first, so for example "HD01 " is found under "HD01". If no contract matches, the row
            // is left unchanged.
            DataRow rowcon = this.mContract_Rate.DataSet.Tables["CONTRACT"].Rows.Find((grid.GetValue(nrow, "CONTRACT_NO")).ToString().Trim());
            if (rowcon != null)
            {
                // The product detail name is looked up separately, because the contract row holds
                // only PR_DETAIL_ID.
                DataRow rowprd = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", rowcon["PR_DETAIL_ID"].ToString());
                grid.SetValue(nrow, "PR_DETAIL_ID", rowcon["PR_DETAIL_ID"]);
                // If the product detail is not found, the name is cleared to an empty string
                // rather than keeping the old value.
                grid.SetValue(nrow, "PR_DETAIL_NAME", (rowprd != null ? rowprd["PR_DETAIL_NAME"] : string.Empty));
                grid.SetValue(nrow, "CURRENCY_ID", rowcon["CURRENCY_ID"]);
                grid.SetValue(nrow, "ACCOUNT_ID", rowcon["ACCOUNT_ID"]);
            }
            
        }
        #endregion
	}
}

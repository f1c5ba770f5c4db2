/*
 * Shows and edits the training records of one employee in a grid, on top of the FrmDataEditList
 * base form. The constructor sets the toolbar from numeric constants, prepares the grid and its
 * layout, then sets the employee id on pHr_Training and loads it. LoadData creates the business
 * object. BindGrid maps each field to an editor and hooks a cell-style handler. Grid buttons on a
 * focused row open a document form or a certification form, and saving runs through UpdateRecord,
 * whose path depends on dialog mode.
 */
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.Training;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Resources;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Training : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned in LoadData; edits made
        /// through either reference reach the same data.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Hr_Employee_Training pHr_Training;
        /// <summary>
        /// Id of the employee whose records are shown; it goes into pHr_Training.EMPLOYEE_ID before
        /// loading and is also used to look up the organization when documents are opened.
        /// </summary>
        string employee_id = string.Empty;
        /// <summary>
        /// Chooses which save path UpdateRecord takes; the same flag is also passed to the base
        /// constructor.
        /// </summary>
        bool isDlg = false;

        public FrmHr_Employee_Training(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar,bool isdlg)
            : base(ftsmain, isdlg)
        {
            this.employee_id = employee_id;
            isDlg = isdlg;
            InitializeComponent();

            ShowGroupPanel = IntConstants.Get(674012)!=0;
            // The toolbar buttons are set only for a non-dialog form; in dialog mode they keep the
            // base form's settings. Each constant is cast straight to BarItemVisibility, so it
            // must hold a valid value of that enum.
            if (!isdlg)
            {
                ToolBar.CloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674016);
                ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674020);
                ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674024);
                ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674028);
                ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674032);
                // SaveEnable is the only flag here that is a plain boolean, read as "constant is
                // nonzero".
                ToolBar.SaveEnable = IntConstants.Get(674036) != 0;
                ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674040);
                ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674044);
                ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674048);
                ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674052);
                ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674056);
                ToolBar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(674060);
            }

            // The grid is configured and its layout applied before any data is loaded.
            ConfigGrid();
            LoadLayout();
            // pHr_Training must already be set through LoadData at this point, because the
            // constructor never calls LoadData itself. EMPLOYEE_ID is set before LoadData so the
            // load runs with this employee's id.
            pHr_Training.EMPLOYEE_ID = this.employee_id;
            pHr_Training.LoadData();            
        }        

    public override void LoadData()
        {
            // Each call builds a new business object and replaces the previous DataObject, so any
            // unsaved changes held by the old object are no longer reachable from the form.
            DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Training(this.GARRERIAMain, IntConstants.Get(673812) != 0);
            // Cast that Object to our Class
            this.pHr_Training = (GARRERIA.HRMBusiness.HR.Hr_Employee_Training)(this.DataObject);
        }

        /// <summary>
        /// CreateGrid must run first. Each column editor is then bound by field name through
        /// GetFieldInfo, and BindData runs only after every column is set up.
        /// </summary>
        public override void BindGrid()
        {
                // Create the Fillgrid object
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            grid.SetTextColumn(this.DataObject.GetFieldInfo("TRAINING_ID"), IntConstants.Get(673816)!=0, IntConstants.Get(673820)!=0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_ID"), IntConstants.Get(673824)!=0, IntConstants.Get(673828)!=0);
            // Lookup combos take their rows from DataSet tables named HR_DIC_TRAINING,
            // HR_DIC_TRAINING_TYPE and HR_DIC_ORGANIZATION, so those tables must be in the loaded
            // DataSet, with an ID column as the value member.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("TRAINING_CODE"), this.DataObject.DataSet.Tables["HR_DIC_TRAINING"], "ID", StringTable.Get(8911), (GARRERIA.Base.Controls.ComboComType) IntConstants.Get(673832), IntConstants.Get(673836)!=0);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("TRAINING_TYPE_CODE"), this.DataObject.DataSet.Tables["HR_DIC_TRAINING_TYPE"], "ID", "TRAINING_TYPE_CODE", (GARRERIA.Base.Controls.ComboComType) IntConstants.Get(673840), IntConstants.Get(673844)!=0);
            // TYPE_PROGRESS and TRAINING_SOURCE_TYPE instead get their choices from lists built by
            // business classes, not from DataSet tables.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("TYPE_PROGRESS"), Status_Training.GetResultStatus(this.GARRERIAMain));
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ORGANIZATION_ID"), this.DataObject.DataSet.Tables["HR_DIC_ORGANIZATION"], "ID", "ORGANIZATION_ID", (GARRERIA.Base.Controls.ComboComType) IntConstants.Get(673848), IntConstants.Get(673852)!=0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("TRAINING_DATE"), "", "");
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_COMPANY_FEE"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("TRAINING_GRADES"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TYPE_MARKS"), IntConstants.Get(673856)!=0, IntConstants.Get(673860)!=0);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("EFFECTIVE_START_DATE"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("EFFECTIVE_END_DATE"), "", "");
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_TRAINING_OWNER_FEE"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("IS_TRAINING_ASKREFUND"));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("TRANING_MONEY"), IntConstants.Get(673864));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("TUITION_FEES"), IntConstants.Get(673868));
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("TUITION_OTHER"), IntConstants.Get(673872));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("EXCUTE_DATE"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CURRENCY_EXCHANGE_ID"), IntConstants.Get(673876)!=0, IntConstants.Get(673880)!=0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EXCUTE_NUMBER"), IntConstants.Get(673884)!=0, IntConstants.Get(673888)!=0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("INVOICE_NUMBER"), IntConstants.Get(673892)!=0, IntConstants.Get(673896)!=0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("INVOICE_SERIES"), IntConstants.Get(673900)!=0, IntConstants.Get(673904)!=0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("SUPPLIER_ID"), IntConstants.Get(673908)!=0, IntConstants.Get(673912)!=0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CURRENCY_ID"), IntConstants.Get(673916)!=0, IntConstants.Get(673920)!=0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1730828)), IntConstants.Get(673924)!=0, IntConstants.Get(673928)!=0);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("TRAINING_SOURCE_TYPE"), GARRERIA.HRMBusiness.Training.Training_Source_Type.GetTraining_Source_Type_List(this.GARRERIAMain));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE"), IntConstants.Get(673932)!=0, IntConstants.Get(673936)!=0);
            // them button download
            grid.SetButton(this.DataObject.GetFieldInfo("ATTACH_SET_ID"), "P");
            //them button plus
            grid.SetButton(this.DataObject.GetFieldInfo("TRAINING_PLUS"), "P");
         
            grid.BindData();
            // The style handler is attached after BindData, so it applies to the bound view.
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
        }
        /// <summary>
        /// For a TRAINING_SOURCE_TYPE cell whose value equals Training_Source_Type.Moudle_Training,
        /// paints the cell red and unselects its row; null cells are skipped. Errors are passed to
        /// ExceptionManager instead of escaping the paint event.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e) 
        {
            try
            {

                if (e.Column.FieldName == "TRAINING_SOURCE_TYPE")
                    if (e.CellValue != null)
                        if (e.CellValue.ToString() == GARRERIA.HRMBusiness.Training.Training_Source_Type.Moudle_Training)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                            grid.ViewGrid.UnselectRow(e.RowHandle);
                        }
                        
            
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
       
        /// <summary>
        /// Acts only when the focused row handle is at least the configured constant, then branches
        /// on the clicked column's name. All values are read from the focused row, not from the
        /// nrow argument.
        /// </summary>
        public override void GridButtonClick(GARRERIA.Base.Controls.GARRERIADataGrid buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            if (grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(673940))
            {
                if (ncol.Name==  "TRAINING_PLUS")
                {
                    string doc_id = string.Empty;
                    string doc_name = string.Empty;
                    string id = string.Empty;
                    string emp_code = string.Empty;
                    string tablename = GARRERIA.ShareBusiness.HR.HR_Table_Name.HR_TRAINING_EMPLOYEE;
                    // The document key joins TRAINING_CODE and ORGANIZATION_ID with a separator
                    // taken from StringTable. Both cells go through ToString, so each must hold a
                    // value.
                    id = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("TRAINING_CODE").ToString() + StringTable.Get(8512) + ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("ORGANIZATION_ID").ToString();
                    emp_code = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
                    doc_id = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("TRAINING_ID").ToString();
                    // TRAINING_DATE goes through a string before Convert.ToDateTime; an empty
                    // date cell falls back to today's date.
                    string training_date_text = Convert.ToString(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("TRAINING_DATE"));
                    DateTime training_date = string.IsNullOrWhiteSpace(training_date_text) ? DateTime.Today : Convert.ToDateTime(training_date_text);
                    // Looks up the employee's organization as of the training date, using the
                    // form's employee_id rather than the row's EMPLOYEE_ID read into emp_code.
                    string orid = GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetPrOrganizationIdMaxByDate(this.GARRERIAMain, this.employee_id, training_date);

                    FrmHr_Document_Filestream_EditList FrmHr_Document_FilestreamEdit;
                    // doc_name is still empty here. The form gets the joined key, the table name
                    // constant and the row's TRAINING_ID as document id.
                    FrmHr_Document_FilestreamEdit = new FrmHr_Document_Filestream_EditList(GARRERIAMain, emp_code, doc_name, id, string.Empty, tablename, doc_id, orid);
                    FrmHr_Document_FilestreamEdit.Owner = MainFormHolder.SharedForm;
                    // Opens modally with the shared main form as owner, so this grid waits until
                    // the document form closes.
                    DialogResult rs = FrmHr_Document_FilestreamEdit.ShowDialog();
                } else if (ncol.Name == "ATTACH_SET_ID")
                {
                    // The certification form opens only when the row's IS_TRAINING_ASKREFUND flag
                    // converts to true; otherwise the click does nothing.
                    if (Convert.ToBoolean(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("IS_TRAINING_ASKREFUND")))
                    {                        
                        string doc_name = string.Empty;                     
                        doc_name = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
                        // TRAINING_ID is unboxed straight to Guid here, so the column must hold a
                        // Guid; the other branch reads the same cell only through ToString.
                        System.Guid training_id = (System.Guid)((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("TRAINING_ID");
                        FrmHr_Certification FrmHr_CertificationEdit;
                        FrmHr_CertificationEdit = new FrmHr_Certification(GARRERIAMain, doc_name, IntConstants.Get(673944)!=0, IntConstants.Get(673948)!=0, training_id, UserPermissionHolder.UserPermissionList);
                        FrmHr_CertificationEdit.MdiParent = MainFormHolder.SharedForm;                        
                        DialogResult rs = FrmHr_CertificationEdit.ShowDialog();
                    }
                  

                }
            }
        }
        // Deletes all the records
        public void DeleteAllRecord()
        {
            // DeleteAll works on pHr_Training, and UpdateData right after is the same save call
            // UpdateRecord uses in non-dialog mode.
            this.pHr_Training.DeleteAll();
            this.pHr_Training.UpdateData();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(673976), IntConstants.Get(673980));
            // 
            // FrmHr_Employee_Training
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(673984), IntConstants.FloatResources(673988));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(673992);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(673996), IntConstants.Get(674000));
            this.Name = "FrmHr_Employee_Training";
            this.Text = "FrmHr_Employee_Training";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(674004)!=0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.ResumeLayout(IntConstants.Get(674008)!=0);
        }

        #region IDialog Members
        /// <summary>
        /// Update Employee
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                // In dialog mode the whole save is left to the base form.
                if (isDlg)
                {
                    base.UpdateRecord();
                }
                else
                {
                    // EndEdit first commits the cell being edited, so CheckGridRequire checks it
                    // and UpdateData saves it; in the other order that last edit would be missed.
                    this.EndEdit();
                    this.CheckGridRequire(grid);
                    this.pHr_Training.UpdateData();
                }
            }
            catch (Exception e)
            {
                // Any exception from the check or the save is handed to ExceptionManager, so
                // callers of UpdateRecord see no exception.
                GARRERIAMain.ExceptionManager.ProcessException(e);
            }
        }      
        #endregion
        /// <summary>
        /// The base restores the saved layout first. After that, the AllowEdit settings for these
        /// four columns come from constants and override whatever the layout held. Each column is
        /// found by name, so each must exist in the view.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.grid.ViewGrid.Columns["TRAINING_CODE"].OptionsColumn.AllowEdit = IntConstants.Get(673952)!=0;
            this.grid.ViewGrid.Columns["EMPLOYEE_ID"].OptionsColumn.AllowEdit = IntConstants.Get(673956)!=0;
            this.grid.ViewGrid.Columns["TRAINING_SOURCE_TYPE"].OptionsColumn.AllowEdit = IntConstants.Get(673960)!=0;
            this.grid.ViewGrid.Columns["NOTE"].OptionsColumn.AllowEdit = IntConstants.Get(673964)!=0;            
        }
        /// <summary>
        ///  tra lai kieu form edit
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a lookup table name to the edit form type, by delegating to GetTypeHRMDic.
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Commits pending edits, then returns one of two configured values depending on whether
        /// DataObject reports changes.
        /// </summary>
        public bool Check_Edit_HrMain()
        {
            EndEdit();
            if (this.DataObject.HasChanged())
            {
                return IntConstants.Get(673968)!=0;
            }
            return IntConstants.Get(673972)!=0;
        }
    }
}

/*
 * Shows an editable grid of one employee's uniform records in a Windows Forms list form, backed by
 * a Hr_Employee_Uniform data object. The constructor reads toolbar and grid display settings from
 * an integer lookup, prepares the grid and layout, then calls LoadData. BindGrid maps each data
 * field to a typed grid column, with the uniform type shown as a multi-column combo fed from the
 * View_Active_Bilingual_UniformType table in the same DataSet. Two button columns open modal child
 * forms: one for files attached to the focused row, and one that saves pending edits first and
 * reloads the data after it closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.ShareUI;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Uniform_EditList : FrmDataEditList
    {
        /// <summary>
        /// Holds the same instance as DataObject once LoadData has run, so the uniform-specific
        /// members (EMPLOYEE_ID, LoadData, UpdateData, DeleteAll) can be called without a cast.
        /// </summary>
        public Hr_Employee_Uniform pHr_Uniform;
        private string pEmployee_Id = string.Empty;
        private bool lisdlg = false;
        private string pEmployee_Name=string.Empty;
        private IContainer components;

        /// <summary>
        /// Only builds the designer layout; no settings are read and no data object is created, so
        /// DataObject stays unset until LoadData is called.
        /// </summary>
        public FrmHr_Employee_Uniform_EditList()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The employee id and the dialog flag are stored before InitializeComponent, so LoadData
        /// at the end of this constructor can use them.
        /// </summary>
        public FrmHr_Employee_Uniform_EditList(GARRERIAMain ftsmain,string employee_id,bool isshowtoolbar, bool isdlg)
            : base(ftsmain, isdlg)
        {
            
            pEmployee_Id = string.Empty;
            pEmployee_Name=string.Empty;
            pEmployee_Id=employee_id;
            lisdlg=isdlg;
            InitializeComponent(); //Init Form

            //Load Config
            ShowTextFooter = Lookups.IntLookup.ReadInt(674212) != 0;
            ShowGroupPanel = Lookups.IntLookup.ReadInt(674216) != 0;
            // Outside dialog mode the toolbar buttons are set from lookup values cast directly to
            // BarItemVisibility; in dialog mode only the print button is set this way.
            if (!isdlg)
            {
                ToolBar.CloseVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674220);
                ToolBar.CopyVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674224);
                ToolBar.SaveCloseVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674228);
                ToolBar.FilterVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674232);
                ToolBar.PreviousVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674236);
                ToolBar.NextVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674240);
                ToolBar.RefreshVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674244);
                ToolBar.UndoVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674248);
                ToolBar.HelpVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674252);
                ToolBar.SaveCloseVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674256);
                ToolBar.SaveVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674260);
                ToolBar.SaveNewVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674264);
                ToolBar.SaveEnable = Lookups.IntLookup.ReadInt(674268) != 0;
            }
            else
            {
                ToolBar.PrintVisible = (BarItemVisibility)Lookups.IntLookup.ReadInt(674272);
            }
            // Grid configuration and the saved layout are applied before LoadData, so the data
            // object is created only after the grid is set up.
            base.ConfigGrid();
            base.LoadLayout();
            LoadData(); //Load DataObject
        }
        public string Employee_Name
        {
            get
            {
                
                return pEmployee_Name;
            }
            set
            {
                pEmployee_Name=value;
            }
        }
        /// <summary>
        /// On the first call this only creates the data object and stores it in both DataObject and
        /// pHr_Uniform; the employee id is not assigned here. Later calls reuse that object, set
        /// EMPLOYEE_ID from the constructor's employee_id and reload, so any refresh after
        /// construction filters by that employee.
        /// </summary>
        public override void LoadData()
        {
            if (pHr_Uniform == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Uniform(GARRERIAMain,false);
                pHr_Uniform = ((GARRERIA.HRMBusiness.HR.Hr_Employee_Uniform)DataObject);
            }
            else
            {
                pHr_Uniform.EMPLOYEE_ID = pEmployee_Id;
                pHr_Uniform.LoadData();
            }
        }
        public override void BindGrid()
        {
            // The grid must be created from the DataSet before any column is configured, and
            // BindData comes last so every column setting is in place when rows appear.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), Lookups.IntLookup.ReadInt(674068) != 0, Lookups.IntLookup.ReadInt(674072) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME"), Lookups.IntLookup.ReadInt(674076) != 0, Lookups.IntLookup.ReadInt(674080) != 0);
            // The combo stores UNIFORM_TYPE_ID but displays UNIFORM_TYPE_NAME, looked up in a
            // table that must already be present in DataObject.DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("UNIFORM_TYPE_ID"), DataObject.DataSet.Tables["View_Active_Bilingual_UniformType"], "UNIFORM_TYPE_NAME", "UNIFORM_TYPE_ID", (ComboComType)Lookups.IntLookup.ReadInt(674084), Lookups.IntLookup.ReadInt(674088) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), Lookups.IntLookup.ReadInt(674092));
            grid.SetDateColumn(DataObject.GetFieldInfo("TIME_FROM"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("TIME_TO"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_GIVED"), Lookups.IntLookup.ReadInt(674096));
            grid.SetTextColumn(DataObject.GetFieldInfo("RECORD_STATUS"), Lookups.IntLookup.ReadInt(674100) != 0, Lookups.IntLookup.ReadInt(674104) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_STATUS"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_BY"), Lookups.IntLookup.ReadInt(674108) != 0, Lookups.IntLookup.ReadInt(674112) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_DATE"), Lookups.IntLookup.ReadInt(674116) != 0, Lookups.IntLookup.ReadInt(674120) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("APPROVED_BY"), Lookups.IntLookup.ReadInt(674124) != 0, Lookups.IntLookup.ReadInt(674128) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("APPROVED_DATE"), Lookups.IntLookup.ReadInt(674132) != 0, Lookups.IntLookup.ReadInt(674136) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CANCELED_BY"), Lookups.IntLookup.ReadInt(674140) != 0, Lookups.IntLookup.ReadInt(674144) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("CANCELED_DATE"), Lookups.IntLookup.ReadInt(674148) != 0, Lookups.IntLookup.ReadInt(674152) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("PORT_DATE"), "", "");
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXP_DATE_MONTH"), Lookups.IntLookup.ReadInt(674156));
            // CheckPort and VIEW_FILE become "..." buttons whose clicks are handled in
            // GridButtonClick, which matches on the column name.
            grid.SetButton(DataObject.GetFieldInfo("CheckPort"), "...");
            grid.SetButton(DataObject.GetFieldInfo("VIEW_FILE"), "...");
            grid.BindData();
        }
        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            // Clicks are handled only when the focused row handle is at least a threshold read
            // from the lookup; otherwise nothing happens.
            if (grid.ViewGrid.FocusedRowHandle >= Lookups.IntLookup.ReadInt(674160))
            {
                if (Convert.ToString(ncol.Name).Equals("VIEW_FILE"))
                {
                    string address = string.Empty;
                    string remark = string.Empty;
                    string TABLE_NAME = string.Empty;
                    TABLE_NAME = HR_Table_Name.HR_EMPLOYEE_UNIFORM;
                    string uniform_type_id = string.Empty;
                    // The focused row supplies the uniform type and the employee id, which is
                    // passed as the remark.
                    uniform_type_id = grid.ViewGrid.GetFocusedRowCellValue("UNIFORM_TYPE_ID").ToString();
                    remark = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
                    // TIME_FROM is read as text and parsed with Convert.ToDateTime, so its string
                    // form must be a date the current culture can parse.
                    DateTime port_date = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("TIME_FROM").ToString());
                    // The organization is looked up for this form's employee id, not the row's
                    // EMPLOYEE_ID, at the row's start date.
                    string pr_organization_id = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, pEmployee_Id, port_date);
                    Form frm = new FrmHr_Document_Filestream_EditList(GARRERIAMain, pEmployee_Id, address, uniform_type_id, "", TABLE_NAME, remark, pr_organization_id);
                    frm.Owner = Lookups.MdiParentHolder.MainForm;
                    DialogResult result = frm.ShowDialog();
                }
                else if (Convert.ToString(ncol.Name).Equals("CheckPort"))
                {
                    // Pending grid edits are written before the dialog opens; LoadData after the
                    // dialog closes re-reads the rows so anything that dialog changed is shown.
                    pHr_Uniform.UpdateData();

                    Form frm = new FrmHr_Employee_Uniform_Exp_View_EditList(GARRERIAMain);
                    frm.Owner = Lookups.MdiParentHolder.MainForm;
                    DialogResult result = frm.ShowDialog();
                    pHr_Uniform.LoadData();
                }
            }
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Marks every loaded row for deletion and then writes the deletions at once through
        /// UpdateData.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Uniform.DeleteAll();

            //Update
            pHr_Uniform.UpdateData();
        }
        public override void UpdateRecord()
        {        
            base.UpdateRecord();        
        }
        public override void PrintRecord()
        {
            
        }
        public override void DeleteRecord()
        {
            base.DeleteRecord();
        }
        public bool Check_Edit_HrMain()
        {
            // EndEdit commits the cell currently being edited, so HasChanged also counts a change
            // that has not left its cell yet.
            EndEdit();
            if (DataObject.HasChanged())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }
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
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Hr_Employee_Uniform_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 578);
            this.Name = "Hr_Employee_Uniform_EditList";
            this.Text = "Hr_Employee_Uniform_EditList";
            this.ResumeLayout(false);
        }
        #endregion
    }
}

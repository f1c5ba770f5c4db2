/*
 * Shows employee education records in a grid that is filtered by a tree of organizations, with the
 * delete and save toolbar buttons hidden and an attachment button on each row. The main
 * constructor runs the steps in a fixed order. It sets the tree-to-grid relation fields, binds the
 * tree, configures the grid and tree, loads the layout, focuses the first tree node and then
 * applies a fixed filter with summaries. A wait dialog covers that work. LoadData creates the
 * typed data object on its first call and reloads it on later calls. Clicking a row's attachment
 * button opens a document form for that row's employee in a modal dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Tools;
using GARRERIA.HRMReport.HR;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraTreeList.Data;
using DevExpress.Data;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Edu_All_EditList : FrmDataEditList
    {
        /// <summary>
        /// Wait dialog created at the start of the main constructor and hidden either after layout
        /// and focusing succeed or in the catch block.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm dlg = null;
        /// <summary>
        /// Typed alias of DataObject, assigned on the first LoadData call; while it is null,
        /// LoadData takes its create branch and NewRecord cannot set the employee id.
        /// </summary>
        private Hr_Employee_Education _Hr_Employee_Education = null;
        private IContainer components = null;
        private System.Windows.Forms.ToolStripMenuItem button26;

        /// <summary>
        /// Runs only InitializeComponent in this class, so no relation fields, tree binding, grid
        /// configuration or filter are set up here.
        /// </summary>
        public FrmHr_Employee_Edu_All_EditList()
        {
            this.InitializeComponent();

        }
        /// <summary>
        /// The try block covers all setup after InitializeComponent, so a failure hides the dialog
        /// and is reported instead of leaving the form half built with the dialog still showing.
        /// </summary>
        public FrmHr_Employee_Edu_All_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.InitializeComponent();
            try
            {
                dlg = new DevExpress.Utils.WaitDialogForm("Vui lòng đợi đang tải giao diện ...", base.GARRERIAMain.ResourceManager.GetLocalizedText(HR_Table_Name.HR_DOCUMENT_FILESTREAM, HR_Table_Name.HR_DOCUMENT_FILESTREAM), new System.Drawing.Size(350, 50));
                // The tree and grid are both linked through the organization id, and the parent
                // field gives the tree its hierarchy; these must be set before binding.
                RelTreeListIdField = Hr_Employee_Education.PR_ORGANIZATION_ID;
                RelGridIdField = Hr_Employee_Education.PR_ORGANIZATION_ID;
                ParentRelGridIdField = Hr_Organization.PARENT_ORGANIZATION_ID;

                this.ShowTreeList = true;
                // BindTreeList reads DataObject.DataSet, so the data object must already exist at
                // this point.
                BindTreeList();

                this.ShowTextFooter = true;
                base.ConfigGrid();   
                ConfigTreeList();
                ((GARRERIAForm)this).LoadLayout(ftsmain);
                // Focusing the first root node selects an initial organization; the count check
                // keeps an empty tree from throwing on Nodes[0].
                if (this.treeList.Nodes.Count > 0)  this.treeList.SetFocusedNode(this.treeList.Nodes[0]);

                dlg.Hide();

                // Runs after the dialog is hidden; any failure inside it is swallowed there, so it
                // cannot reach the catch below.
                TinhLaiTongSo();
            }
            catch (Exception ex)
            {
                // The dialog may still be null if the exception came from its own construction or
                // from the resource lookup in its arguments.
                if (dlg != null)
                    dlg.Hide();
                // The exception is handed to the exception manager and not rethrown, so the form
                // is still created.
                base.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

        }


        #region Override
        /// <summary>
        /// On the first call it creates the data object and returns without calling its LoadData;
        /// later calls reload the existing object in place.
        /// </summary>
        public override void LoadData()
        {
            if (_Hr_Employee_Education == null)
            {
                DataObject = new Hr_Employee_Education(GARRERIAMain, Hr_Employee_Education.TABLENAME);
                _Hr_Employee_Education = (Hr_Employee_Education)DataObject;
                return;
            }
            _Hr_Employee_Education.LoadData();

        }


        public override void BindGrid()
        {
            // All lookup tables used by the combo columns below are read from this same DataSet,
            // so they must be loaded together with the main table.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.CREATED_BY), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.EMPLOYEE_ID), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.ID), false, false);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.LANGUAUE_DEGREE), CheckStyles.Standard);
            // Combo columns show a name from a lookup table for the stored id. For some fields the
            // value member is the education field name itself, while for others, such as education
            // level, it is the lookup table's ID.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.EDUCATION_TYPE), DataObject.DataSet.Tables[Hr_Education_Type.TABLENAME], Hr_Education_Type.NAME, Hr_Employee_Education.EDUCATION_TYPE, ComboComType.NameOnly, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.MAJOR), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.MAJOR_CLASSIFICATION), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.GRADUATION_CLASSIFICATION), true, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.HR_EDUCATION_LEVEL_ID), DataObject.DataSet.Tables[Hr_Education_Level.TABLENAME], Hr_Education_Level.NAME, Hr_Education_Level.ID, ComboComType.NameOnly, true);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.MODULE_LEVEL), 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.MODULE_NAME), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.MODULE_CLASSIFICATION), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.MODULE_PLACE), true, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.PR_COUNTRY_ID), DataObject.DataSet.Tables[Sys_Country.TABLENAME], Sys_Country.NAME, Hr_Employee_Education.PR_COUNTRY_ID, ComboComType.NameOnly, true);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.FROM_DATE), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.TO_DATE), "", "");
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.DEGREES), DataObject.DataSet.Tables[Hr_Degree.TABLENAME], Hr_Degree.NAME, Hr_Degree.ID, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.ACADEMIC_TITLE), DataObject.DataSet.Tables[Hr_Academic_Title.TABLENAME], Hr_Academic_Title.NAME, Hr_Academic_Title.ID, ComboComType.NameOnly, true);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.DIPLOMA_DATE), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.TRAINING_PLACE), true, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.GRADUATION_DATE), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.TRAINING_FROM), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.DESCRIPTION), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.TRAINING_TYPE), DataObject.DataSet.Tables[Hr_Training_Type.TABLENAME], Hr_Training_Type.NAME, Hr_Employee_Education.TRAINING_TYPE, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.TRAINING_CLASSIFICATION), DataObject.DataSet.Tables[Hr_Training_Classification.TABLENAME], Hr_Training_Classification.NAME, Hr_Employee_Education.TRAINING_CLASSIFICATION, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.OPERATION_TYPE), DataObject.DataSet.Tables[Hr_Operation_Type.TABLENAME], Hr_Operation_Type.NAME, Hr_Employee_Education.OPERATION_TYPE, ComboComType.NameOnly, true);
            // These fields are addressed by literal column names rather than constants.
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BONUS_COST"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NON_BONUS_COST"), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("FILE_PATH"), false, false);
            // The column name ATTACH_ONLY is what GridButtonClick checks, so renaming it here
            // stops the attachment dialog from opening.
            grid.SetButton(this.DataObject.GetFieldInfo("ATTACH_ONLY"), "TÀI LIỆU");
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SOURCE"), DataObject.DataSet.Tables[Hr_Employee_Education_From.TABLENAME], Hr_Employee_Education_From.NAME, Hr_Employee_Education.SOURCE, ComboComType.NameOnly, true);
            // Organization columns come with each row so the grid can match rows to the focused
            // tree node through the relation fields.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.PR_ORGANIZATION_ID), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Organization.NAME), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Organization.PARENT_ORGANIZATION_ID), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Education.HR_EMPLOYEE_EDUCATION_APPROVE_ID), DataObject.DataSet.Tables[Hr_Employee_Education_Approve.TABLENAME], Hr_Employee_Education_Approve.NAME, Hr_Employee_Education.HR_EMPLOYEE_EDUCATION_APPROVE_ID, ComboComType.NameOnly, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee.EMPLOYEE_CODE), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee.EMPLOYEE_NAME), false, false);
            // Binds only after every column editor is configured.
            grid.BindData();

        }

        public override void BindTreeList()
        {
            // Builds the tree from the organization table, using ID as the key and
            // PARENT_ORGANIZATION_ID to place each node under its parent.
            treeList.CreateTreeList(this.DataObject.DataSet.Tables[Hr_Organization.TABLENAME], Hr_Organization.ID, Hr_Organization.PARENT_ORGANIZATION_ID);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Organization.ID), false);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Organization.PARENT_ORGANIZATION_ID), false);
            treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Organization.NAME), false);
            treeList.BindData();

        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Hiding these buttons leaves the list without delete or save actions from the
            // toolbar.
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            base.ToolBar.SaveVisible = BarItemVisibility.Never;
            base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            base.ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            this.WindowState = FormWindowState.Maximized;
        }

        protected override void LayoutGrid()
        {
            // Enabled before the base layout runs.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            base.LayoutGrid();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            // Resizes the row indicator to the row count that remains after the grid follows the
            // newly focused node.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        public override Type GetFrmDicList(string tablename)
        {
            // List-type dictionary forms come from the shared UI lookup, while edit-detail forms
            // below come from the HRM lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            // Negative handles in DevExpress grids mean group, new-item or auto-filter rows, which
            // have no record to read attachment fields from.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (ncol.Name == "ATTACH_ONLY")
                {
                    string empId = string.Empty;
                    string expertListId = string.Empty;
                    // Copied while empId is still empty, so the document form always receives an
                    // empty employee code.
                    string empCode = empId;
                    string table_name = HR_Table_Name.HR_EMPLOYEE_EDUCATION;
                    expertListId = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Education.EDUCATION_TYPE).ToString();
                    empId = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Education.EMPLOYEE_ID).ToString();
                    string educationCreatedBy = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Education.CREATED_BY).ToString();


                    // Server time, not local time, is the date used to find the employee's
                    // organization at that moment.
                    DateTime FromDate = Functions.GetDateTimeServer(GARRERIAMain);
                    string prOrganizationId = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, empId, FromDate);

                    // The education type is passed as the list id, along with the education table
                    // name and the record's creator.
                    Form XtraForm1 = new FrmHr_Document_Filestream_EditList(GARRERIAMain, empId, empCode, expertListId, string.Empty, table_name, educationCreatedBy, prOrganizationId);
                    // Owned by the main MDI form and shown modally, so the list waits until the
                    // document form closes.
                    XtraForm1.Owner = Lookups.MdiParentHolder.MainForm;
                    DialogResult k = XtraForm1.ShowDialog();
                }
            }
        }
        public override void NewRecord()
        {
            // Convert.ToString returns an empty string when no row is focused and the cell value
            // is null.
            var empId = Convert.ToString(this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Education.EMPLOYEE_ID));
            if (empId.Trim() != Hr_Employee_Education.TABLENAME)
            {
                // Sets the employee id on the data object before base.NewRecord runs, so the new
                // record can start with the focused row's employee.
                _Hr_Employee_Education.EMPLOYEE_ID = empId;
            }
            base.NewRecord();


        }


        /// <summary>
        /// Clears every column filter and applies one custom criterion on organization id through
        /// the SOURCE column's filter info, then recalculates the footer summaries to match the
        /// filtered rows. Any exception is swallowed, leaving the grid as it was.
        /// </summary>
        private void TinhLaiTongSo()
        {
            try
            {
                string strOrganizationList = "TCHC01";
                // Clearing first makes the custom filter the only one in effect.
                grid.ViewGrid.ClearColumnsFilter();
                // The list string is placed unquoted inside the IN clause of the filter
                // expression.
                grid.ViewGrid.Columns[Hr_Employee_Education.SOURCE].FilterInfo = new ColumnFilterInfo("[PR_ORGANIZATION_ID] in (" + strOrganizationList + ")", strOrganizationList, (object)strOrganizationList, ColumnFilterType.Custom);
                // Footer totals are recomputed only after the filter changes the visible rows.
                grid.ViewGrid.UpdateSummary();


            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only this class's own container, then lets the base form dispose its
            // controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer layout that creates one menu item and resizes and colours the panels inherited
        /// from the base form inside suspended layout blocks.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Edu_All_EditList));
            this.button26 = new System.Windows.Forms.ToolStripMenuItem();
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
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(1089, 631);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(0, 0);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(0, 0);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Size = new System.Drawing.Size(1089, 635);
            // 
            // FrmHr_Employee_Edu_All_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 662);
            this.Name = "FrmHr_Employee_Edu_All_EditList";
            this.Text = "FrmHr_Employee_Edu_All_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

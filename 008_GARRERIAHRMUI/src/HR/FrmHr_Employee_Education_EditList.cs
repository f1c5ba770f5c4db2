/*
 * A DevExpress grid form lists and edits one employee's education records, held in an
 * Hr_Employee_Education data object. Each constructor stores the employee id, JSON key, step and
 * permissions first, then runs ConfigGrid, LoadLayout and LoadData, and finally shows the Chk_Flag
 * column; LoadData reads those stored fields, so the order matters. BindGrid sets each column's
 * editor, with lookup combos fed from tables in the object's DataSet. While the grid is in use,
 * ShowingEditor blocks columns the permission list does not allow and keeps Chk_Flag to a single
 * checked row. GridValidatingCell copies lookup display text into companion columns, and the
 * DOCUMENTS button opens a document dialog.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ReportBase;
using GARRERIA.HRMUI;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    #region TÖÙ	‰ СÀ
    /// <summary>
    /// Summary description for FrmHr_Employee_Education_EditList.
    /// </summary>	
    public class FrmHr_Employee_Education_EditList : FrmDataEditList
    {
        #region Khai baùo bieán
        /// <summary>
        /// Typed reference to the same object as DataObject; it is set only when LoadData creates
        /// the object, so the other methods that use it depend on that first call.
        /// </summary>
        public Hr_Employee_Education pHr_Education;
        private System.ComponentModel.IContainer components = null;
        private bool _Isdlg = false;
        private String _EMPLOYEE_ID = String.Empty;
        /// <summary>
        /// int.MaxValue means no row has been recorded yet by CheckBoxChanged; otherwise it holds
        /// the grid row handle last recorded.
        /// </summary>
        private int _Row_Checked = int.MaxValue;
        /// <summary>
        /// Key of stored JSON data; when empty, LoadData reads rows straight from the data object
        /// instead of from JSON.
        /// </summary>
        private String _Fr_Key_Json = String.Empty;
        private int _Step_ID = 0;
        /// <summary>
        /// When null, ShowingEditor skips column checks and LoadData never uses the JSON path.
        /// </summary>
        private List<UserPermission> _Permissions = null;
        #endregion

        #region Khoûi taïo coác
        public FrmHr_Employee_Education_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Education_EditList(GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, List<UserPermission> permissions = null)
            : base(ftsmain, isdlg)
        {
            _EMPLOYEE_ID = string.Empty;
            _Row_Checked = int.MaxValue;
            _Fr_Key_Json = string.Empty;
            _EMPLOYEE_ID = employee_id;
            _Isdlg = isdlg;
            _Permissions = permissions;
            InitializeComponent();
            ShowTextFooter = false;
            ShowGroupPanel = false;
            // Outside dialog mode the toolbar is cut down to close, filter and refresh, so the
            // list can be browsed but not saved, copied or navigated from here.
            if (!isdlg)
            {
                ToolBar.CloseVisible = BarItemVisibility.Always;
                ToolBar.CopyVisible = BarItemVisibility.Never;
                ToolBar.SaveCloseVisible = BarItemVisibility.Never;
                ToolBar.SaveVisible = BarItemVisibility.Never;
                ToolBar.SaveNewVisible = BarItemVisibility.Never;
                ToolBar.SaveEnable = false;
                ToolBar.FilterVisible = BarItemVisibility.Always;
                ToolBar.PreviousVisible = BarItemVisibility.Never;
                ToolBar.NextVisible = BarItemVisibility.Never;
                ToolBar.RefreshVisible = BarItemVisibility.Always;
                ToolBar.UndoVisible = BarItemVisibility.Never;
                ToolBar.HelpVisible = BarItemVisibility.Never;
            }
            ConfigGrid();
            LoadLayout();
            LoadData();
            // The Chk_Flag column must exist by now, so these lines come after LoadData; it is
            // pinned to the left so it stays visible when scrolling sideways, and it cannot be
            // sorted.
            grid.ViewGrid.Columns["Chk_Flag"].OptionsColumn.AllowSort = DefaultBoolean.False;
            grid.ViewGrid.Columns["Chk_Flag"].Visible = true;
            grid.ViewGrid.Columns["Chk_Flag"].Fixed = FixedStyle.Left;
      
        }

        /// <summary>
        /// The constructor used for a workflow step: fr_key_Json and step_id select stored JSON
        /// data, which LoadData uses when permissions are also given.
        /// </summary>
        public FrmHr_Employee_Education_EditList(GARRERIAMain ftsmain, string fr_key_Json, string employeeID, List<UserPermission> permissions = null, int step_id = 0)
            : base(ftsmain)
        {
            _EMPLOYEE_ID = string.Empty;
            _Row_Checked = int.MaxValue;
            _Fr_Key_Json = string.Empty;
            _EMPLOYEE_ID = employeeID;
            _Fr_Key_Json = fr_key_Json;
            _Step_ID = step_id;
            _Permissions = permissions;
            InitializeComponent();
            ShowTextFooter = false;
            ShowGroupPanel = false;
            ConfigGrid();
            LoadLayout();
            LoadData();
            grid.ViewGrid.Columns["Chk_Flag"].OptionsColumn.AllowSort = DefaultBoolean.False;
            grid.ViewGrid.Columns["Chk_Flag"].Visible = true;
            grid.ViewGrid.Columns["Chk_Flag"].Fixed = FixedStyle.Left;
        }
        #endregion

        #region Thuû tuïc
        /// <summary>
        /// The first call, with DataObject null, only creates the object and typed reference
        /// without loading rows; later calls set EMPLOYEE_ID and load. Example: permissions given
        /// with _Fr_Key_Json "" loads from the object directly, while a non-empty key loads the
        /// JSON saved for that key and _Step_ID.
        /// </summary>
        public override void LoadData()
        {
            if (this.DataObject == null)
            {
                this.DataObject = new Hr_Employee_Education(this.GARRERIAMain, false);
                pHr_Education = (Hr_Employee_Education)DataObject;
            }
            else
            {
                pHr_Education.EMPLOYEE_ID = _EMPLOYEE_ID;
                if (this._Permissions == null)
                {
                    pHr_Education.LoadData();
                }
                else
                {
                    // The JSON key and step are handed to the data object before either branch, so
                    // it carries them even when it loads its rows directly.
                    pHr_Education.IsLoadFromJsonData = false;
                    pHr_Education.Fr_Key_JsonData = _Fr_Key_Json;
                    pHr_Education.Step_ID = _Step_ID;

                    Json_Data json_Data = new Json_Data(this.GARRERIAMain, false);
                    if (_Fr_Key_Json.IsEqual(String.Empty))
                    {
                        pHr_Education.LoadData();
                        return;
                    }
                    else
                    {
                        // The JSON rows are loaded for the master key and step first, and only
                        // then copied into DataObject; reversing the two would copy nothing.
                        json_Data.LoadDataByMasterFrKey(_Fr_Key_Json, _Step_ID);
                        json_Data.LoadJsonDataToObjectBase(this.DataObject);
                    }
                }
            }
        }

        /// <summary>
        /// Every lookup combo takes its list from a table in DataObject.DataSet, such as LIST_LEVEL
        /// or LIST_DEGREE, so those tables must be loaded before this runs; a missing name gives a
        /// null table from the DataSet indexer.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetCheckColumn(DataObject.GetFieldInfo("Chk_Flag"), CheckStyles.Standard);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_ID"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Employee_Code"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("FullNAME"), false, false);
            // Combos are built with NameOnly, so the cell shows the name column while the row
            // keeps the id column given as the fourth argument.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EDUCATION_LEVEL"), this.DataObject.DataSet.Tables["LIST_LEVEL"], "LEVEL_NAME", "EDUCATION_LEVEL", ComboComType.NameOnly, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("SCHOOL"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Document_ID"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Document_Code"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Document_Name"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Document_Type_ID"), false, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("Document_Type_Name"), this.DataObject.DataSet.Tables["LIST_DOCUMENT_TYPE"], "Document_Type_Name", "Document_Type_ID", ComboComType.NameOnly, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Note"), false, false);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("YEAR"), Format.TypeNumber.FCCYN);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("FROM_YEAR"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TO_YEAR"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CertifiCate"), false, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PR_HR_CATEGORY_ID"), this.DataObject.DataSet.Tables["LIST_HR_CATEGORY"], "CATEGORY_ID", "PR_HR_CATEGORY_ID", ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PR_HR_CATEGORY_NAME"), this.DataObject.DataSet.Tables["LIST_HR_CATEGORY"], "CATEGORY_NAME", "PR_HR_CATEGORY_ID", ComboComType.NameOnly, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("FROM_DATE"), "d", "d");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("TO_DATE"), "d", "d");
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PR_HR_LANGUAGE_ID"), this.DataObject.DataSet.Tables["LIST_3RD_LANGUAGE"], "LANGUAGE_ID", "PR_HR_LANGUAGE_ID", ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PR_HR_DEGREE_ID"), this.DataObject.DataSet.Tables["LIST_DEGREE"], "DEGREE_ID", "PR_HR_DEGREE_ID", ComboComType.NameOnly, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DEGREE_DATE"), "d", "d");
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PR_Catalog_Native_Land_ID"), this.DataObject.DataSet.Tables["Catalog_Native_Land"], "Catalog_Native_Land_Value", "PR_Catalog_Native_Land_ID", ComboComType.NameOnly, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("CERTIFICATE_DATE"), "d", "d");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ISSUED_BY_AGENCY"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("AgencyRates"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("Evaluation"), false, false);

            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PR_HR_TRAINING_FORM_ID"), this.DataObject.DataSet.Tables["LIST_TRAINING_FORM"], "TRAINING_FORM_ID", "PR_HR_TRAINING_FORM_ID", ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PR_HR_REWARDSANDDEGREE_ID"), this.DataObject.DataSet.Tables["LIST_HR_REWARDSANDDEGREE"], "HR_REWARDSANDDEGREE_ID", "PR_HR_REWARDSANDDEGREE_ID", ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PR_HR_EXAMINATION_FORM_ID"), this.DataObject.DataSet.Tables["LIST_HR_EXAMINATION_FORM"], "HR_EXAMINATION_FORM_ID", "PR_HR_EXAMINATION_FORM_ID", ComboComType.NameOnly, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("SEQ"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("STUDYINGFORM"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_HR_MAJOR"), false, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MODE_OF_STUDY"), false, false);
            // The DOCUMENTS column becomes a "..." button; GridButtonClick checks the column by
            // this name.
            this.grid.SetButton(this.DataObject.GetFieldInfo("DOCUMENTS"), "...");
            grid.ViewGrid.ShowingEditor += new CancelEventHandler(ShowingEditor);
            // Data is bound only after every column editor and the ShowingEditor handler are in
            // place.
            this.grid.BindData();
        }// END FUNCTION BIND GRID

        /// <summary>
        /// The value being validated is written to the row and the edit committed through both the
        /// binding context and DataObject before the switch runs, so the display text it reads
        /// reflects the new choice.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                GridColumn col = gridview.FocusedColumn;
                int nrow = gridview.FocusedRowHandle;

                grid.SetValue(nrow, col.FieldName, e.Value);
                this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                this.DataObject.EndEdit();

                // Field names are upper-cased, so the match ignores case. For the four lookup id
                // columns, the text the grid now shows for the cell is copied into the matching
                // column without the PR_HR_ prefix, e.g. a new PR_HR_TRAINING_FORM_ID choice fills
                // TRAINING_FORM_ID with its displayed text.
                switch (col.FieldName.ToUpper())
                {
                    case "PR_HR_EXAMINATION_FORM_ID":
                        grid.SetValue(nrow, "EXAMINATION_FORM_ID", grid.ViewGrid.GetRowCellDisplayText(nrow, col.FieldName));
                        break;
                    case "PR_HR_REWARDSANDDEGREE_ID":
                        grid.SetValue(nrow, "REWARDSANDDEGREE_ID", grid.ViewGrid.GetRowCellDisplayText(nrow, col.FieldName));
                        break;
                    case "PR_HR_TRAINING_FORM_ID":
                        grid.SetValue(nrow, "TRAINING_FORM_ID", grid.ViewGrid.GetRowCellDisplayText(nrow, col.FieldName));
                        break;
                    case "PR_HR_MAJOR_ID":
                        grid.SetValue(nrow, "HR_MAJOR_ID", grid.ViewGrid.GetRowCellDisplayText(nrow, col.FieldName));
                        break;
                }

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GridButtonClick(GARRERIADataGrid buttongrid, EditorButton button, int nrow, GridColumn ncol)
        {
            // Only a focused data row, with a handle of zero or more, can open the document
            // dialog; group rows and the new-item row have negative handles.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (ncol.Name == "DOCUMENTS")
                {
                    String documenttype_id = string.Empty;
                    String employee_id = string.Empty;
                    String actionType = string.Empty;
                    String tablename = String.Empty;

                    tablename = HR_Table_Name.HR_EMPLOYEE_EDUCATION;
                    // The dialog is driven by the focused row's Document_Type_ID, Document_ID and
                    // Employee_ID values, plus the employee's organization at the server's current
                    // date.
                    actionType = grid.ViewGrid.GetFocusedRowCellValue("Document_Type_ID").ToString();
                    documenttype_id = grid.ViewGrid.GetFocusedRowCellValue("Document_ID").ToString();
                    employee_id = grid.ViewGrid.GetFocusedRowCellValue("Employee_ID").ToString();
                    DateTime dbgetdate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
                    // The server clock is used rather than the local one, so the organization
                    // chosen does not depend on the client machine's date.
                    string masterOrg_Id = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(this.GARRERIAMain, employee_id, dbgetdate);
                    Form frmdocumentdetail = new FrmHr_Document_Filestream_EditList(this.GARRERIAMain, employee_id, String.Empty, actionType, "", tablename, documenttype_id, masterOrg_Id);
                    frmdocumentdetail.Owner = SystemProperty.MainForm;
                    // The dialog is modal with the main form as owner, so this list waits until
                    // the document window closes.
                    DialogResult rs = frmdocumentdetail.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Only Chk_Flag changes are handled. The first change records its row. A later change on
        /// that same row, if it unchecks the box, clears Chk_Flag in every table row. Changes on
        /// any other row leave the recorded row as it is.
        /// </summary>
        public void CheckBoxChanged(Object sender, GridCheckBoxChangeEventArgs e)
        {
            try
            {
                if (e.Col.Name == "Chk_Flag")
                {
                    bool checkedit = e.Checkedit.Checked;

                    if (_Row_Checked == int.MaxValue)
                        _Row_Checked = e.Row;
                    else
                    {
                        if (_Row_Checked == e.Row)
                        {
                            if (checkedit == false)
                            {
                                foreach (DataRow row in pHr_Education.DataTable.Rows)
                                {
                                    row["Chk_Flag"] = false;
                                }
                            }

                            _Row_Checked = e.Row;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        void ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = sender as GridView;
            GridColumn col = view.FocusedColumn;
            int nrow = view.FocusedRowHandle;
            // kiem tra quyen sua text
            if (_Permissions != null)
            {
                // The first permission entry whose TableName matches this object's table decides
                // access; when none matches, every column stays editable.
                UserPermission userPer = _Permissions.Where(ca => ca.TableName == this.DataObject.TableName).FirstOrDefault();
                if (userPer != null)
                {
                    // A column missing from ListColumnEdit shows an error naming the table and
                    // column, and its editor is cancelled.
                    if (!userPer.ListColumnEdit.Contains(col.FieldName))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(this.GARRERIAMain.ResourceManager.GetString("ERR_NO_ACCESS_ON_COL"), this.DataObject.TableName, col.FieldName));
                        e.Cancel = true;
                    }
                }
            }

            // The Chk_Flag editor is never opened. Every row is set to false, then the focused row
            // is set to true through the view, and the edit is cancelled so the view value
            // stands.
            if (((GridView)sender).FocusedColumn.FieldName == "Chk_Flag")
            {
                // Rows are cleared through the DataTable rather than the view, so rows hidden by a
                // grid filter are cleared as well.
                foreach (DataRow row in pHr_Education.DataTable.Rows)
                {
                    row["Chk_Flag"] = false;
                }
                (sender as GridView).SetRowCellValue(nrow, col.FieldName, true);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// DeleteAll must come before UpdateData so that the deletions are what gets written.
        /// </summary>
        public void DeleteAllRecord()
        {
            pHr_Education.DeleteAll();
            pHr_Education.UpdateData();
        }

        /// <summary>
        /// Save errors of type GARRERIAException are handed to the exception manager instead of
        /// propagating; other exception types are not caught here.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                base.UpdateRecord();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Maps a table name to the detail edit form type through the shared HRM dictionary lookup.
        /// </summary>
        public override Type GetFrmDicEditDetail(String tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// EndEdit runs first so that a cell still being edited is committed into DataObject;
        /// otherwise HasChanged would miss it. Returns true when the data object reports unsaved
        /// changes.
        /// </summary>
        public Boolean Check_Edit_HrMain()
        {
            EndEdit();
            if (this.DataObject.HasChanged())
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Controls Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base class always gets the
            // call, so its controls are freed either way.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Window Form Element.
        /// <summary>
        /// Designer layout: the grid group, split and top group all share the 725 by 240 client
        /// size, and each BeginInit and SuspendLayout is paired with EndInit and ResumeLayout so
        /// the sizes apply in one layout pass.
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
            this.groupGrid.Location = new System.Drawing.Point(0, 31);
            this.groupGrid.Size = new System.Drawing.Size(725, 240);
            this.split.Size = new System.Drawing.Size(725, 240);
            this.groupTop.Size = new System.Drawing.Size(725, 240);
            // 
            // FrmHr_Employee_Education_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 240);
            this.Name = "FrmHr_Employee_Education_EditList";
            this.Text = "A";

            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(true);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(true);

        }
        #endregion

    }
    #endregion
}

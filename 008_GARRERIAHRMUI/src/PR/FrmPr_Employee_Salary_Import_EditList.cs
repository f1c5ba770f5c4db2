/*
 * Provides a payroll edit-list screen where the user picks a monthly report period, loads
 * salary-import rows for that period, and appends new rows for a chosen set of employee codes and
 * one department. The constructor fills the period combo, binds a department tree and loads data
 * through a Pr_Employee_Salary_Import object, whose ParaSQL table carries the period bounds as
 * wrapped date strings. Changing the period rewrites those bounds and reloads. The employee picker
 * writes a semicolon-separated code list into the memo box. The import button checks the memo and
 * department, then adds one grid row per code, filled from the employee table.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;


using GARRERIA.HRMBusiness.PR;

using Resources;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Edit-list form over salary-import rows, with a department tree beside the grid and a top
    /// panel holding the period, employee and department selectors.
    /// </summary>
    public class FrmPr_Employee_Salary_Import_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of the base DataObject, set together with it in LoadData, so import-specific
        /// members such as ParaSQL, FormName and mDay_Start can be reached without casting each
        /// time.
        /// </summary>
        private Pr_Employee_Salary_Import mDataObject = null;

        #region Member Variables

        private IContainer components;

        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboTime;
        private GARRERIA.Base.Controls.GARRERIAButton cmdRefresh;
        private GARRERIA.Base.Controls.GARRERIAButton cmdImport;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboDepartmentCode_Select;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSelectEmployee;
        private GARRERIA.Base.Controls.GARRERIAMemoCom memoEmployeeCode;

        /// <summary>
        /// End date of the selected report period; it feeds Day_End and both DayOfEntry parameters.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Start date of the selected report period; it feeds only the Day_Start parameter.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        private string strSelect = string.Empty;
        /// <summary>
        /// Semicolon-separated list of employee codes chosen through the picker, for example
        /// "E01;E02"; it is also mirrored into the memo box.
        /// </summary>
        private string mEmployeeName = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Designer-only constructor: it builds the controls but creates no data object and loads
        /// nothing.
        /// </summary>
        public FrmPr_Employee_Salary_Import_EditList()
        {
            #region Init
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            #endregion
        }

        /// <summary>
        /// Runtime constructor; the order of the steps below matters because each step uses state
        /// prepared by the one before it.
        /// </summary>
        public FrmPr_Employee_Salary_Import_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            #region Init

            reportPeriodDate = DateTime.Today;
            reportOptionTwo = DateTime.Today;
            strSelect = string.Empty;
            mEmployeeName = string.Empty;

            // The grid and the tree are linked by department degree code, and the tree hierarchy
            // comes from the parent code, matching the columns that BindTreeList passes to
            // CreateTreeList.
            RelTreeListIdField = Pr_Department_Info.FieldDepartmentDegreeCode;
            RelGridIdField = Pr_Department_Info.FieldDepartmentDegreeCode;
            ParentRelGridIdField = Pr_Department_Info.FieldParentCode;
            
            // Required for Windows Form Designer support
            InitializeComponent();

            ShowTreeList = true;
            ShowTextFooter = true;

            //
            ConfigGrid();

            // Runs before LoadData so that reportOptionTwo and reportPeriodDate already hold the
            // bounds of the period selected in the combo when the first query parameters are
            // built.
            InitData(reportOptionTwo, reportPeriodDate);

            BindTreeList();
            ConfigTreeList();

            // The first department is focused only when the tree has nodes, so an empty department
            // table leaves nothing focused instead of indexing past the end.
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }

            LoadData();

            LoadLayout();

            #endregion

            // Runs last because it binds the department selector to tables in DataObject.DataSet,
            // which must already exist.
            SetControls();
        }

        #endregion

        #region Abstract Methods Implementation

        /// <summary>
        /// Defines every grid column against DataObject's table and then binds it; BindData runs
        /// only after all column setup so the grid is bound with the full column definition.
        /// </summary>
        public override void BindGrid()
        {
            #region Define
            //
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Import_Info.FieldEmployeeCode), EditableColumn, VisibleColumn);
            // Employee code is also set up as a lookup column; GridTextBoxLookup handles this
            // column when the user looks up a value.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Employee_Info.FieldEmployeeCode), EditableColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Import_Info.FieldDepartmentDegreeCode), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Import_Info.FieldDepartmentName), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Department_Info.FieldParentCode), EditableColumn, VisibleColumn);

            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Import_Info.FieldDateOfEntry));
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Import_Info.FieldDateOfLeave));

            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Import_Info.FieldIDCardNumber), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Import_Info.FieldTaxNumber), EditableColumn, VisibleColumn);

            // This block registers numeric columns whose field names come from StringTable
            // entries.
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363116)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363135)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363154)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363173)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363192)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363211)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363230)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363249)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363268)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363287)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363306)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363325)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363344)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363363)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363382)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363401)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363420)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363439)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363458)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363477)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363496)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363515)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363534)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363553)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363572)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363591)));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(363610)));

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(363629)), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(363646)), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(363663)), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(363680)), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(363697)), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(363714)), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(363731)), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(363748)), EditableColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(363765)), EditableColumn, VisibleColumn);

            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(363782)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(363799)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(363816)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(363833)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(363850)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(363867)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(363884)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(363901)));
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(363918)));

            // Check-box columns, again named through StringTable.
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(363935)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(363954)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(363973)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(363992)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(364011)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(364030)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(364049)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(364068)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(364087)));

            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), EditableColumn, VisibleColumn);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4639)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4606)), EditableColumn, VisibleColumn);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(4662)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(11042)));

            // The department code column is a drop-down over the same table and display field that
            // SetControls uses for the department selector, so the grid and the selector offer the
            // same list.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Import_Info.FieldDepartmentCode), DataObject.DataSet.Tables[StringTable.Get(149044)], StringTable.Get(291185), Pr_Department_Info.FieldDepartmentCode, GARRERIA.Base.Controls.ComboComType.NameOnly, false);

            // In the remaining columns VisibleColumn is passed in both flag positions, unlike the
            // earlier columns that pass EditableColumn first.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123482)), VisibleColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123509)), VisibleColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(123540)), VisibleColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Info.FieldEmployeeName), VisibleColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(300911)), VisibleColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3536)), VisibleColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3606)), VisibleColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), VisibleColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Info.FieldIDCardNumber), VisibleColumn, VisibleColumn);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(364106)), VisibleColumn, VisibleColumn);
            //
            #endregion

            grid.BindData();
        }

        /// <summary>
        /// Binds the department selector that the import step reads its department code from.
        /// </summary>
        public override void SetControls()
        {
            cboDepartmentCode_Select.Set(GARRERIAMain, StringTable.Get(149044), DataObject.DataSet, Pr_Department_Info.FieldDepartmentCode, StringTable.Get(291185), GARRERIA.Base.Controls.ComboComType.NameOnly, false);
        }

        /// <summary>
        /// Builds the department tree from the department table, nesting each row under the row
        /// whose degree code equals its parent code.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[Pr_Department_Info.TableName], Pr_Department_Info.FieldDepartmentDegreeCode, Pr_Department_Info.FieldParentCode);

            treeList.SetTextColumn(DataObject.GetFieldInfo(Pr_Department_Info.FieldDepartmentDegreeCode), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Pr_Department_Info.FieldParentCode), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Pr_Department_Info.FieldDepartmentName), false);

            treeList.BindData();
        }

        /// <summary>
        /// Opens the employee lookup when the user triggers it from the employee code column; any
        /// other column is ignored.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr
                                                , DevExpress.XtraEditors.TextEdit textbox
                                                , int nrow
                                                , DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                DataRow drowLookup = gr.ViewGrid.GetDataRow(nrow);

                // The column's field name is upper-cased before it is compared with the employee
                // code field constant.
                if (ncol.FieldName.ToUpper() == Pr_Employee_Info.FieldEmployeeCode)
                {
                    //
                    this.ProcessLookupColumn(gr, textbox, Pr_Employee_Info.TableName, StringTable.Get(8117), nrow, ncol
                                            , new string[] { Pr_Employee_Info.FieldEmployeeCode, Pr_Employee_Info.FieldEmployeeName }
                                            , new string[] { Pr_Employee_Info.FieldEmployeeCode, Pr_Employee_Info.FieldEmployeeName });
                    //
                }
            }
            catch (Exception ex)
            {
                // Lookup failures go to the shared exception manager rather than to a plain
                // message box.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Loads the data in two phases. The first call, made while DataObject is null, only
        /// creates the data object and its typed alias and then returns without querying. A later
        /// call builds ParaSQL once, tagging it with the form name, then copies the current period
        /// bounds into mDay_Start and mDay_End and loads.
        /// </summary>
        public override void LoadData()
        {
            //
            if (DataObject == null)
            {
                DataObject = new Pr_Employee_Salary_Import(GARRERIAMain, true);
                mDataObject = (Pr_Employee_Salary_Import)DataObject;
                return;
            }
            //
            if (mDataObject.FormName == string.Empty)
            {
                mDataObject.FormName = Name;
                mDataObject.ParaSQL = new Hashtable();
                // Day_Start uses the period start and Day_End uses the period end, both in the
                // system year-month-day format. Each value is wrapped on both sides by the same
                // StringTable text.
                mDataObject.ParaSQL.Add(Pr_Employee_Timekeeping_Info.FieldDay_Start, StringTable.Get(6511) + reportOptionTwo.ToString(STSystem.FormatYMD) + StringTable.Get(6511));
                mDataObject.ParaSQL.Add(Pr_Employee_Timekeeping_Info.FieldDay_End, StringTable.Get(6511) + reportPeriodDate.ToString(STSystem.FormatYMD) + StringTable.Get(6511));
                // Both DayOfEntry bounds are derived from the period end date, each through its
                // own format string taken from StringTable.
                mDataObject.ParaSQL.Add(Pr_Employee_Timekeeping_Info.FieldDayOfEntry_Start, StringTable.Get(6511) + reportPeriodDate.ToString(StringTable.Get(183510)) + StringTable.Get(6511));
                mDataObject.ParaSQL.Add(Pr_Employee_Timekeeping_Info.FieldDayOfEntry_End, StringTable.Get(6511) + reportPeriodDate.ToString(StringTable.Get(183538)) + StringTable.Get(6511));
            }

            // These are set on every load, so a reload after a period change always uses the
            // latest dates even when ParaSQL already exists.
            mDataObject.mDay_Start = reportOptionTwo;
            mDataObject.mDay_End = reportPeriodDate;
            mDataObject.LoadData();
        }

        /// <summary>
        /// Returns the dictionary list form type for a table name, as resolved by the shared UI
        /// helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the dictionary edit-detail form type for a table name, as resolved by the HRM
        /// dictionary helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Reloads the data for the current period; any error is shown to the user as a message.
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            #region Define
            //
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            //
            #endregion
        }

        /// <summary>
        /// Fills the period combo with monthly report periods and selects the first one whose end
        /// month matches dayEnd, taking that period's start and end dates. Only the month number is
        /// compared, so with periods for several years the match is the first in list order. If
        /// nothing matches, no item is selected and both dates keep their previous values.
        /// </summary>
        private void InitData(DateTime dayStart, DateTime dayEnd)
        {
            #region Define
            ArrayList lst = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);

            cboTime.Set(lst);

            for (int i = 0; i < cboTime.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = ((ReportPeriod)cboTime.ComboBox.Properties.Items[i]);
                if (rp.DayEnd.Month == dayEnd.Month)
                {
                    cboTime.ComboBox.SelectedIndex = i;
                    reportOptionTwo = rp.DayStart;
                    reportPeriodDate = rp.DayEnd;
                    break;
                }
            }
            //
            #endregion
        }

        /// <summary>
        /// Changing the period copies the new bounds into the date fields and, when ParaSQL has
        /// already been built, rewrites all four parameters with the same formats LoadData uses
        /// before reloading.
        /// </summary>
        private void cboTime_Combo_Change(object sender, ComboChangedEventArgs e)
        {
            #region Define
            //
            ReportPeriod rp = ((ReportPeriod)cboTime.ComboBox.SelectedItem);
            reportOptionTwo = rp.DayStart;
            reportPeriodDate = rp.DayEnd;

            // ParaSQL is still null before LoadData has built it; in that case the reload below
            // builds the parameters from the new dates.
            if (mDataObject.ParaSQL != null)
            {
                mDataObject.ParaSQL[Pr_Employee_Timekeeping_Info.FieldDay_Start] = StringTable.Get(6511) + reportOptionTwo.ToString(STSystem.FormatYMD) + StringTable.Get(6511);
                mDataObject.ParaSQL[Pr_Employee_Timekeeping_Info.FieldDay_End] = StringTable.Get(6511) + reportPeriodDate.ToString(STSystem.FormatYMD) + StringTable.Get(6511);
                mDataObject.ParaSQL[Pr_Employee_Timekeeping_Info.FieldDayOfEntry_Start] = StringTable.Get(6511) + reportPeriodDate.ToString(StringTable.Get(183510)) + StringTable.Get(6511);
                mDataObject.ParaSQL[Pr_Employee_Timekeeping_Info.FieldDayOfEntry_End] = StringTable.Get(6511) + reportPeriodDate.ToString(StringTable.Get(183538)) + StringTable.Get(6511);
            }

            LoadData();
            //
            #endregion
        }

        /// <summary>
        /// Opens the employee picker, seeded with the current memo text, and writes the chosen
        /// codes back to the memo as one semicolon-separated string.
        /// </summary>
        private void cmdSelectEmployee_Click(object sender, EventArgs e)
        {
            #region Define

            try
            {
                mEmployeeName = memoEmployeeCode.Memo.EditValue == null ? string.Empty : memoEmployeeCode.Memo.EditValue.ToString();
                // Semicolons in the current list are replaced before the text is passed to the
                // picker as its starting selection. Both date arguments are today's date.
                Common.FrmSelectEmployeeTax frm = new Common.FrmSelectEmployeeTax(GARRERIAMain, DateTime.Today, DateTime.Today, mEmployeeName.Replace(";", "` "), true);
                frm.MdiParent = MainFormHolder.MainForm;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    if (frm.TblResult != null)
                    {
                        // Cancelling the picker, or returning a null or empty table, leaves the
                        // memo unchanged.
                        if (frm.TblResult.Rows.Count > 0)
                        {
                            mEmployeeName = string.Empty;

                            // Deleted rows are skipped, and codes are joined with ";" and no
                            // trailing separator. For example, rows E01, E02 and E03 give
                            // "E01;E02;E03".
                            foreach (DataRow r in frm.TblResult.Rows)
                            {
                                if (r.RowState != DataRowState.Deleted)
                                {
                                    if (mEmployeeName.Length == 0)
                                    {
                                        mEmployeeName = r[Pr_Employee_Info.FieldEmployeeCode].ToString();
                                    }
                                    else
                                    {
                                        mEmployeeName = mEmployeeName + ";" + r[Pr_Employee_Info.FieldEmployeeCode].ToString();
                                    }
                                }

                            }

                            memoEmployeeCode.Memo.EditValue = mEmployeeName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

            //
            #endregion
        }

        /// <summary>
        /// Checks that the employee memo and the department selector both have values before
        /// importing; each missing input shows its own localized error and stops the import.
        /// </summary>
        void cmdImport_Click(object sender, EventArgs e)
        {
            #region Define

            try
            {
                // Only a null memo value is rejected here; an empty string passes this check and
                // reaches ProcessImport.
                if (memoEmployeeCode.Memo.EditValue == null)
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(285678), StringTable.Get(285723)));
                    return;
                }

                if (cboDepartmentCode_Select.ComboBox.EditValue == null || string.IsNullOrEmpty(cboDepartmentCode_Select.ComboBox.EditValue.ToString()))
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(364139), StringTable.Get(364182)));
                    return;
                }

                ProcessImport();

            }
            catch (Exception ex)
            {
                // Only errors raised by the validation reach this handler, because ProcessImport
                // catches its own exceptions.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

            //
            #endregion
        }

        /// <summary>
        /// Appends one new data row for each entry in the semicolon-separated memo text. Each row
        /// gets the selected department code, and the ID card number and department name come from
        /// the matching employee row. Existing rows are left as they are.
        /// </summary>
        private void ProcessImport()
        {
            #region Import
            try
            {

                string number = memoEmployeeCode.Memo.EditValue.ToString();

                char[] charSeparators = new char[] { ';' };
                // Split keeps empty entries, so "E01;;E02" or a trailing ";" also produces rows
                // with an empty employee code. A code listed twice produces two rows.
                string[] result = number.Split(charSeparators);
                string strDepartment = cboDepartmentCode_Select.ComboBox.EditValue == null ? string.Empty : cboDepartmentCode_Select.ComboBox.EditValue.ToString();
                //
                for (int i = 0; i < result.Length; i++)
                {

                    // Rows.Find searches by the employee table's primary key and returns null when
                    // no employee has this code.
                    DataRow dr = DataObject.DataSet.Tables[Pr_Employee_Info.TableName].Rows.Find(result[i]);

                    DataRow drn = DataObject.AddNew();
                    drn[Pr_Employee_Info.FieldEmployeeCode] = result[i];
                    drn[Pr_Employee_Info.FieldDepartmentCode] = strDepartment;
                    // When no employee is found, the ID card number and department name are set to
                    // empty strings instead of being copied from the employee row.
                    drn[Pr_Employee_Info.FieldIDCardNumber] = dr == null ? string.Empty : dr[Pr_Employee_Info.FieldIDCardNumber];
                    drn[Pr_Department_Info.FieldDepartmentName] = dr == null ? string.Empty : dr[Pr_Department_Info.FieldDepartmentName];

                }
                //
            }
            catch (Exception ex)
            {
                // A failure stops the loop, so rows already added for earlier codes stay in the
                // table. The error is both shown to the user and passed to background exception
                // handling.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }

            //
            #endregion
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only when it
            // was created; the base form then releases its own resources.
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

        #region Windows Form Designer generated code


        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            #region Windows Form Designer generated code
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Import_EditList));
            this.cboTime = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cmdRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdImport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboDepartmentCode_Select = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdSelectEmployee = new GARRERIA.Base.Controls.GARRERIAButton();
            this.memoEmployeeCode = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(5, 97);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.groupGrid.Size = new System.Drawing.Size(1222, 512);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(5, 603);
            this.groupBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.groupBox.Size = new System.Drawing.Size(1222, 54);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.split.Size = new System.Drawing.Size(5, 512);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdImport);
            this.groupTop.Controls.Add(this.cboDepartmentCode_Select);
            this.groupTop.Controls.Add(this.cmdSelectEmployee);
            this.groupTop.Controls.Add(this.memoEmployeeCode);
            this.groupTop.Controls.Add(this.cmdRefresh);
            this.groupTop.Controls.Add(this.cboTime);
            this.groupTop.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.groupTop.Size = new System.Drawing.Size(1222, 91);
            // 
            // cboTime
            // 
            this.cboTime.BackColor = System.Drawing.Color.Transparent;
            this.cboTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTime.HelpText = "";
            this.cboTime.LabelLength = 60;
            this.cboTime.LabelText = "K? - Tháng";
            this.cboTime.Location = new System.Drawing.Point(5, 2);
            this.cboTime.Name = "cboTime";
            this.cboTime.Size = new System.Drawing.Size(217, 16);
            this.cboTime.TabIndex = 0;
            this.cboTime.Text = "K? - Tháng";
            this.cboTime.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboTime_Combo_Change);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.HelpText = "";
            this.cmdRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(31153))));
            this.cmdRefresh.Location = new System.Drawing.Point(233, 3);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(123, 35);
            this.cmdRefresh.TabIndex = 15;
            this.cmdRefresh.Text = "Nh?n n?n";
            this.cmdRefresh.ToolTip = "Nh?n n?n";
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cmdImport
            // 
            this.cmdImport.HelpText = "";
            this.cmdImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(286038))));
            this.cmdImport.Location = new System.Drawing.Point(1012, 44);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(187, 19);
            this.cmdImport.TabIndex = 20;
            this.cmdImport.Text = "Danh sách nh?n viên KSL";
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // cboDepartmentCode_Select
            // 
            this.cboDepartmentCode_Select.BackColor = System.Drawing.Color.Transparent;
            this.cboDepartmentCode_Select.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboDepartmentCode_Select.HelpText = "";
            this.cboDepartmentCode_Select.IsChanged = true;
            this.cboDepartmentCode_Select.LabelLength = 60;
            this.cboDepartmentCode_Select.LabelText = "Phòng ban";
            this.cboDepartmentCode_Select.Location = new System.Drawing.Point(5, 44);
            this.cboDepartmentCode_Select.Name = "cboDepartmentCode_Select";
            this.cboDepartmentCode_Select.Size = new System.Drawing.Size(346, 16);
            this.cboDepartmentCode_Select.TabIndex = 16;
            this.cboDepartmentCode_Select.Text = "Phòng ban";
            // 
            // cmdSelectEmployee
            // 
            this.cmdSelectEmployee.Appearance.Options.UseTextOptions = true;
            this.cmdSelectEmployee.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdSelectEmployee.HelpText = "";
            this.cmdSelectEmployee.Location = new System.Drawing.Point(986, 20);
            this.cmdSelectEmployee.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.cmdSelectEmployee.Name = "cmdSelectEmployee";
            this.cmdSelectEmployee.Size = new System.Drawing.Size(24, 18);
            this.cmdSelectEmployee.TabIndex = 18;
            this.cmdSelectEmployee.Text = "...";
            this.cmdSelectEmployee.Click += new System.EventHandler(this.cmdSelectEmployee_Click);
            // 
            // memoEmployeeCode
            // 
            this.memoEmployeeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memoEmployeeCode.HelpText = "";
            this.memoEmployeeCode.LabelLength = 60;
            this.memoEmployeeCode.LabelPosition = GARRERIA.Base.Controls.Position.Left;
            this.memoEmployeeCode.LabelText = "Mã nh?n viên";
            this.memoEmployeeCode.Location = new System.Drawing.Point(4, 22);
            this.memoEmployeeCode.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.memoEmployeeCode.Name = "memoEmployeeCode";
            this.memoEmployeeCode.Size = new System.Drawing.Size(974, 16);
            this.memoEmployeeCode.TabIndex = 17;
            this.memoEmployeeCode.Text = "Mã nh?n viên";
            // 
            // FrmPr_Employee_Salary_Import_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 666);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "FrmPr_Employee_Salary_Import_EditList";
            this.Text = "FrmPr_Employee_Salary_Import_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

            #endregion
        }

        #endregion

    }
}

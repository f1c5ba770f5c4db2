/*
 * Shows staged employee rows in an editable grid, lets the user pick an effective date and run an
 * import, then counts the rows by their RESULT_IMPORT value in read-only boxes above the grid.
 * LoadData creates or reloads one HR business object, which also serves as the form's DataObject.
 * BindGrid builds the columns from that object's DataSet, and combo columns draw their choices
 * from other tables in the same DataSet. LayoutGrid then applies the stored per-column settings.
 * The Import button calls Import_CV_Temp or Import_CV_Json, chosen by the constructor flag,
 * recounts the results and saves the object.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Edit-list form over Hr_Employee_Temp_Import; the base FrmDataEditList calls back into the
    /// overrides below.
    /// </summary>
    public class FrmHr_Employee_Temp_Import_V1_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Effective date handed to the import; it starts as today and is overwritten from the date
        /// control on every click.
        /// </summary>
        private DateTime mUpdateDate = DateTime.Today;
        /// <summary>
        /// Typed handle to the same instance held in DataObject, so the import methods can be
        /// called without casting each time; it stays null until the first LoadData.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Hr_Employee_Temp_Import _mObjEmp_Temp = null;
        /// <summary>
        /// Picks the import path in Button_Click: false uses Import_CV_Temp, true uses
        /// Import_CV_Json; it is set only in the constructor.
        /// </summary>
        private bool _isJsonData = false;
        /// <summary>
        /// The flag must be stored before any import runs; the date control is set last so the
        /// picker shows today once the layout is loaded.
        /// </summary>
        public FrmHr_Employee_Temp_Import_V1_EditList(GARRERIAMain ftsmain, bool IsJsonData = false)
            : base(ftsmain)
        {
            this.InitializeComponent();
            _isJsonData = IsJsonData;
            this.ShowTextFooter = true;
            // ConfigGrid and LoadLayout run after InitializeComponent, so the counter boxes and
            // date control they touch already exist.
            this.ConfigGrid();
            this.LoadLayout();
            this.date.DateTime.EditValue = DateTime.Today;
        }
        public override void LoadData()
        {
            // On the first call the business object is created and becomes DataObject; later calls
            // reuse it and only reload its data.
            if (_mObjEmp_Temp == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Temp_Import(this.GARRERIAMain, true);
                _mObjEmp_Temp = (GARRERIA.HRMBusiness.HR.Hr_Employee_Temp_Import)DataObject;
            }
            else _mObjEmp_Temp.LoadData();
            // Resizes the row indicator from the current row count so large row numbers still fit.
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }
        /// <summary>
        /// Every column is configured before grid.BindData at the end; the combo columns look up
        /// tables such as HR_JOB or PR_GROUPLIST_PAY_GROUP by name in DataObject.DataSet.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CODE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NAME"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CODEEMP"), false, false);
            // The RESULT_IMPORT combo uses the same status list whose constants UpdateTotal
            // compares against when counting.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("RESULT_IMPORT"), GARRERIA.HRMBusiness.HR.Hr_List_Status_Import.GetListStatusImport(this.GARRERIAMain));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("FULLNAME"), false, false);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("STATUS"), 0);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SEX"), GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("BIR_DATE"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ETHNIC"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("RELIGION"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PLACE_BIRTH"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("COUNTRY"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PROBATIONARY_NO"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("PROBATIONARY_DAY"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("START_PROBATIONARY_DAY"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PROBATIONARY_RESULT"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("PASS_ROBATIONARY_DAY"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("END_PROBATIONARY_DAY"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("START_JOB_DAY"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DATE_START_WORKING"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("SUB_CONTRACT_NO"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("SUB_CONTRACT_DATE"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTRACT_NO"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("IDNO"), false, false);
            // Each combo call passes a lookup table from the loaded DataSet plus two names and
            // shows the name only; the row's stored value must match an entry in that table to
            // display.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("IDTYPE"), this.DataObject.DataSet.Tables["HR_GROUPLIST_TYPE"], "ID_TYPE", "IDTYPE", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("BRANCH"), false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("IDDATE"));
            grid.SetDateColumn(this.DataObject.GetFieldInfo("IDDATE_EXPIRED"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("IDPLACE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HOME_ADDRESS"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HOME_RESIDENCE"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("RESIDENCE_DATE"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HOME_COUNTRY"), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("JOBTITLE"), this.DataObject.DataSet.Tables["HR_JOB"], "EMPLOYEE_TITLE", "JOBTITLE", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("POSITION_"), this.DataObject.DataSet.Tables["HR_POSITION_ID"], "GROUPLIST_POSITION", "POSITION_", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EMP_ROLE"), this.DataObject.DataSet.Tables["HR_GROUPLIST_EMP_ROLE"], "GROUPLIST_EMP_ROLE", "EMP_ROLE", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EMP_OBJ"), this.DataObject.DataSet.Tables["HR_GROUPLIST_EMP_OBJECT"], "GROUPLIST_EMP_OBJECT", "EMP_OBJ", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HOME_PROVINCE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HOME_DISTRICT"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("WORK_LOCATION"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TN_BANK_ACCOUNT_NO"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_RELATIONSHIP"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_PERSON"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_ADDRESS"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("CONTRACT_DATE"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("CONTRACT_END_DATE"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_RESIDENCE"), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EMP_TYPE"), this.DataObject.DataSet.Tables["HR_GROUPLIST_EMP_TYPE"], "GROUPLIST_EMP_TYPE", "EMP_TYPE", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("FROM_DATE"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("TO_DATE"), "", "");
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CONTACT_PHONE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EMAIL"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MOBILE"), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EMP_CLASS"), this.DataObject.DataSet.Tables["HR_GROUPLIST_EMP_CLASS"], "GROUPLIST_EMP_CLASS", "EMP_CLASS", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("DEPARTMENT"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPT_CODE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TAX_CODE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BANK_NAME"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BANK_BRANCH"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BANK_ACCOUNT_NAME"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BANK_ADDRESS"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE1"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE2"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE3"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE4"), false, false);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("LOCATION"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("LOCATION_CODE"), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("SALARY_GROUP"), this.DataObject.DataSet.Tables["PR_GROUPLIST_SALARY_GROUP"], "PR_FORMULA_GROUP", "SALARY_GROUP", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_FORMULA_GROUP"), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PAY_GROUP"), this.DataObject.DataSet.Tables["PR_GROUPLIST_PAY_GROUP"], "PR_PAY_GROUP", "PAY_GROUP", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_PAY_GROUP"), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PAY_TYPE"), this.DataObject.DataSet.Tables["PR_GROUPLIST_PAY_TYPE"], "PR_PAY_TYPE", "PAY_TYPE", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_PAY_TYPE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HEIGHT"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("WEIGHT"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BLOOD_GROUP"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("HEALTH"), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EMP_GROUP"), this.DataObject.DataSet.Tables["HR_GROUPLIST_EMP_GROUP"], "GROUPLIST_EMP_GROUP", "EMP_GROUP", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // Adds one column per HR_CUSTOM_DICTIONARY row, so the set of extra columns changes
            // with the dictionary contents and not with this code.
            foreach (DataRow row in DataObject.DataSet.Tables["HR_CUSTOM_DICTIONARY"].Rows)
            {

                // DIC_CODE "D" or "F" becomes a check column; any other code becomes a number
                // column. For example, codes D, X and F give two check columns and one number
                // column.
                if (row["DIC_CODE"].ToString() == "D" || row["DIC_CODE"].ToString() == "F")
                    grid.SetCheckColumn(this.DataObject.GetFieldInfo(row["DIC_CODE"].ToString()));
                else
                    grid.SetNumberColumn(this.DataObject.GetFieldInfo(row["DIC_CODE"].ToString()), 0);

            }
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ADDRESS1"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ADDRESS2"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BASIC_RATE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("OVERTIME_RATE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BASIC_RATE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NHIS_RATE"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PENSION_RATE"), false, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EST_GROUP"), this.DataObject.DataSet.Tables["PR_GROUPLIST_EST_GROUP"], "GROUPLIST_EST_GROUP", "PR_ESTIMATE_GROUP", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("TAX_OBJ"), this.DataObject.DataSet.Tables["PR_GROUPLIST_EST_GROUP"], "GROUPLIST_EST_GROUP", "PR_ESTIMATE_GROUP", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            // Binds only after every column is defined, so each column type above is in place when
            // the data appears.
            grid.BindData();
        }
        /// <summary>
        /// Runs when a lookup text box in the grid is used; only DEPARTMENT, BRANCH and LOCATION
        /// open a lookup, and any other column does nothing.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased so the comparisons below match whatever case the
                // column was created with.
                string fname = ncol.FieldName.ToUpper();
                if (fname == "DEPARTMENT")
                {
                    // Department and branch use ProcessLookupColumn with a form type name given as
                    // a string; location uses the tree variant with FrmWake.Hr_List_Location.
                    this.ProcessLookupColumn(sendgrid, textbox, "GARRERIA.HRMUI.HR.FrmList_Department", "", nrow, ncol, new[] { "DEPARTMENT", "DEPT_CODE" }, new[] { "CODE", "NAME" });
                }
                else if (fname == "BRANCH")
                {
                    this.ProcessLookupColumn(sendgrid, textbox, "GARRERIA.HRMUI.HR.Frm_HR_Branch", "", nrow, ncol, new[] { "BRANCH", "BRANCH_CODE" }, new[] { "BRANCH", "BRANCH_CODE" });
                }
                else if (fname == "LOCATION")
                {
                    this.ProcessLookupColumnTree(sendgrid, textbox, FrmWake.Hr_List_Location, "", nrow, ncol, new[] { "LOCATION_CODE", "LOCATION_NAME" }, new[] { "LOCATION_CODE", "LOCATION_NAME" });
                }
            }
            catch (Exception exc)
            {
                // A failing lookup is passed to the shared exception manager, so the grid keeps
                // running.
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Every header wraps its text, because the switch has only a default branch; LayoutGrid
        /// sets the header row to 40 pixels high to give room for the wrapped lines.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    switch (e.Column.FieldName.ToUpper())
                    {
                        default:
                            e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                            break;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// The five counter boxes are disabled because only UpdateTotal writes them. RESULT_IMPORT
        /// and FULLNAME are locked against editing.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            this.ShowContextMenu = true;

            this.textreqconfirm.Enabled = false;
            this.textImported.Enabled = false;
            this.textnotimport.Enabled = false;
            this.textfail.Enabled = false;
            this.textnotall.Enabled = false;
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            // These columns are looked up by field name, so BindGrid must already have created
            // them or the indexer returns nothing.
            this.grid.ViewGrid.Columns["RESULT_IMPORT"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["FULLNAME"].OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// Applies the saved layout under the key "HR_TEMP_NO_IMPORT" and this form's Name. Each
        /// column gets its position, width, editability, filter, caption, pinning, summary and
        /// required marking.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            this.grid.ViewGrid.ColumnPanelRowHeight = 40;
            // First pass: each column's visible index comes from the grid manager and falls back
            // to its AbsoluteIndex when nothing is stored.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
            {
                col.VisibleIndex = this.GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "HR_TEMP_NO_IMPORT", col.FieldName, col.AbsoluteIndex);
            }
            // Second pass: the full stored column info is applied, including the visible index
            // from gcInfo.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo gcInfo = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "HR_TEMP_NO_IMPORT", col.FieldName);
                col.VisibleIndex = gcInfo.VisibleIndex;
                col.Width = gcInfo.Width;
                col.OptionsColumn.AllowEdit = gcInfo.Enabled;
                col.OptionsFilter.AllowFilter = gcInfo.Filtered;
                // PR_FORMULA_CODE* columns take their caption from PR_SALARY_COLUMN_CONFIG rather
                // than the saved display name. They are always made visible, with the raw field
                // name kept as the tooltip.
                if (col.FieldName.StartsWith("PR_FORMULA_CODE"))
                {
                    col.Caption = GARRERIA.HRMBusiness.PR.Pr_Salary_Column_Config.GetSalaryColumnName(this._mObjEmp_Temp.DataSet.Tables["PR_SALARY_COLUMN_CONFIG"], col.FieldName);
                    col.ToolTip = col.FieldName;
                    col.Visible = true;
                }
                else
                {
                    col.Caption = gcInfo.DisplayName;
                }
                // Pinned columns are fixed to the left edge; all others scroll freely.
                col.Fixed = gcInfo.FixColumn ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
                if (gcInfo.IsSum) this.grid.SetSummary(col, gcInfo.SumType);
                // Only columns that implement IRequire carry the required flag; required ones get
                // the Info system color as their cell background.
                var req = col as GARRERIA.Base.Controls.IRequire;
                if (req != null)
                {
                    req.Require = gcInfo.Require;
                    if (req.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // Japanese and Lao each get their own grid font; other languages keep the default.
            if (this.GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
            {
                this.grid.SetFont(AppConstants.JP_FONT);
            }
            if (this.GARRERIAMain.Language == GARRERIA.Base.Systems.Language.LAOS)
            {
                this.grid.SetFont(AppConstants.LAO_FONT);
            }
        }

        /// <summary>
        /// Resolves the dictionary list form for a table name through the shared ShareUI resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// The edit-detail form comes from the HRM resolver, unlike GetFrmDicList above, which uses
        /// the shared one.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Recounts the import outcome of every row that is not deleted and writes the totals into
        /// the read-only boxes.
        /// </summary>
        private void UpdateTotal()
        {
            try
            {
                // Example: rows with ADD_NEW, ADD_NEW, ERROR, a null value and any other status
                // give imported 2, no change 0, error 1, other 1. The null row is counted nowhere.
                int allrecord = 0, norecord = 0, allerrrecord = 0, allnumberfail = 0;
                foreach (DataRow row in this.DataObject.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading the current values of a deleted
                    // DataRow throws.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        if (row["RESULT_IMPORT"] != null)
                        {
                            if (row["RESULT_IMPORT"] != DBNull.Value)
                            {
                                if (row["RESULT_IMPORT"].ToString() == HRMBusiness.HR.Hr_List_Status_Import.ADD_NEW)
                                    allrecord++;
                                else if (row["RESULT_IMPORT"].ToString() == HRMBusiness.HR.Hr_List_Status_Import.NO_CHANGE)
                                    norecord++;
                                else if (row["RESULT_IMPORT"].ToString() == HRMBusiness.HR.Hr_List_Status_Import.ERROR)
                                    allerrrecord++;
                                else
                                    allnumberfail++;
                            }
                        }
                    }
                }
                // This total is the grid view's RowCount, not a table count, so it can differ from
                // the sum of the four counters.
                textreqconfirm.Textbox.EditValue = grid.ViewGrid.RowCount.ToString();
                textImported.Textbox.EditValue = allrecord.ToString();
                textnotimport.Textbox.EditValue = norecord.ToString();
                textfail.Textbox.EditValue = allerrrecord.ToString();
                textnotall.Textbox.EditValue = allnumberfail.ToString();
            }
            catch { }
        }
        /// <summary>
        /// Runs the import for every staged row with the chosen effective date, refreshes the
        /// counters and reports the count. The second try block saves the data object even when the
        /// import threw a GARRERIAException, so results already written to the rows are kept.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                // The execute-action permission check comes first, so the wait dialog is not shown
                // for a user who is not allowed to import.
                GARRERIAMain.SecurityManager.CheckSecurity(_mObjEmp_Temp.GARRERIAFunction, _mObjEmp_Temp.mMIRORIAFunction, GARRERIA.Base.Classes.DataAction.ExecuteAction, string.Empty);
                int n = 0;
                string strResult = string.Empty;
                // Convert.ToDateTime returns DateTime.MinValue when EditValue is null, so an empty
                // picker passes that date to the import.
                mUpdateDate = Convert.ToDateTime(date.DateTime.EditValue);
                this.GARRERIAMain.WaitDialogShow(this.GARRERIAMain.ResourceManager.GetLocalizedText("HR.UPDATING", "Updating..."), string.Empty);
                // Both import paths fill strResult by reference with extra text and return the
                // number of records handled.
                if (!_isJsonData)
                    n = _mObjEmp_Temp.Import_CV_Temp(ref strResult, mUpdateDate);
                else
                    n = _mObjEmp_Temp.Import_CV_Json(ref strResult, mUpdateDate);
                // The dialog is hidden here on success and in the GARRERIAException catch on
                // failure.
                this.GARRERIAMain.WaitDialogHide();
                // Totals are recounted after the import, which writes RESULT_IMPORT on the rows.
                UpdateTotal();
                // The message starts with the returned count n; any text from strResult is added
                // on a new line.
                var msgstr = "Nhập dữ liệu: " + n.ToString() + " Hồ sơ.";
                if (strResult.Length > 0)
                {
                    msgstr = msgstr + "\n\r" + strResult;
                }
                GARRERIAMessageBox.ShowInfoMessage(msgstr);
            }
            catch (GARRERIAException ex)
            {

                this.GARRERIAMain.WaitDialogHide();
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            // This block runs whether or not the import threw a GARRERIAException, so UpdateData
            // saves whatever the rows hold at that point.
            try
            {
                _mObjEmp_Temp.UpdateData();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Releases the designer components when they exist, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: it places the five counters, the date picker and the Import button in
        /// groupTop, sizes the inherited panels, and connects the button's Click to Button_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Employee_Temp_Import_V1_EditList));
            this.textnotall = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textnotimport = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textfail = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textImported = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.textreqconfirm = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnimport = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 200);
            this.groupGrid.Size = new System.Drawing.Size(1000, 400);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(1000, 200);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1000, 280);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.textnotall);
            this.groupTop.Controls.Add(this.textnotimport);
            this.groupTop.Controls.Add(this.textfail);
            this.groupTop.Controls.Add(this.textImported);
            this.groupTop.Controls.Add(this.textreqconfirm);
            this.groupTop.Controls.Add(this.date);
            this.groupTop.Controls.Add(this.btnimport);
            this.groupTop.Size = new System.Drawing.Size(1000, 60);
            // 
            // textnotall
            // 
            this.textnotall.BackColor = System.Drawing.Color.Transparent;
            this.textnotall.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textnotall.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textnotall.HelpText = "";
            this.textnotall.LabelLength = 120;
            this.textnotall.LabelText = "textReq";
            this.textnotall.Location = new System.Drawing.Point(10, 15);
            this.textnotall.Name = "textnotall";
            this.textnotall.Size = new System.Drawing.Size(200, 30);
            this.textnotall.TabIndex = 0;
            this.textnotall.Text = "textReq";
            // 
            // textnotimport
            // 
            this.textnotimport.BackColor = System.Drawing.Color.Transparent;
            this.textnotimport.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textnotimport.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textnotimport.HelpText = "";
            this.textnotimport.LabelLength = 120;
            this.textnotimport.LabelText = "textError";
            this.textnotimport.Location = new System.Drawing.Point(234, 15);
            this.textnotimport.Name = "textnotimport";
            this.textnotimport.Size = new System.Drawing.Size(200, 30);
            this.textnotimport.TabIndex = 0;
            this.textnotimport.Text = "textError";
            // 
            // textfail
            // 
            this.textfail.BackColor = System.Drawing.Color.Transparent;
            this.textfail.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textfail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textfail.HelpText = "";
            this.textfail.LabelLength = 120;
            this.textfail.LabelText = "textFail";
            this.textfail.Location = new System.Drawing.Point(458, 15);
            this.textfail.Name = "textfail";
            this.textfail.Size = new System.Drawing.Size(200, 30);
            this.textfail.TabIndex = 0;
            this.textfail.Text = "textFail";
            // 
            // textImported
            // 
            this.textImported.BackColor = System.Drawing.Color.Transparent;
            this.textImported.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textImported.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textImported.HelpText = "";
            this.textImported.LabelLength = 120;
            this.textImported.LabelText = "lblImport";
            this.textImported.Location = new System.Drawing.Point(682, 15);
            this.textImported.Name = "textImported";
            this.textImported.Size = new System.Drawing.Size(200, 30);
            this.textImported.TabIndex = 0;
            this.textImported.Text = "lblImport";
            // 
            // textreqconfirm
            // 
            this.textreqconfirm.BackColor = System.Drawing.Color.Transparent;
            this.textreqconfirm.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.textreqconfirm.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textreqconfirm.HelpText = "";
            this.textreqconfirm.LabelText = "lblConfirm";
            this.textreqconfirm.Location = new System.Drawing.Point(7, 3);
            this.textreqconfirm.Name = "textreqconfirm";
            this.textreqconfirm.Size = new System.Drawing.Size(200, 30);
            this.textreqconfirm.TabIndex = 0;
            this.textreqconfirm.Text = "lblConfirm";
            // 
            // date
            // 
            this.date.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.date.BackColor = System.Drawing.Color.Transparent;
            this.date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.date.HelpText = "";
            this.date.IsChanged = true;
            this.date.LabelLength = 40;
            this.date.LabelText = "UpdateDate";
            this.date.Location = new System.Drawing.Point(682, 3);
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(200, 30);
            this.date.TabIndex = 0;
            this.date.Text = "UpdateDate";
            // 
            // btnimport
            // 
            this.btnimport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnimport.HelpText = "";
            this.btnimport.Image = ((System.Drawing.Image)(resources.GetObject("btnimport.Image")));
            this.btnimport.Location = new System.Drawing.Point(888, 3);
            this.btnimport.Name = "btnimport";
            this.btnimport.Size = new System.Drawing.Size(110, 30);
            this.btnimport.TabIndex = 0;
            this.btnimport.Text = "Import";
            this.btnimport.Click += new System.EventHandler(this.Button_Click);
            // 
            // FrmHr_HR_Employee_Import1_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Name = "FrmHr_HR_Employee_Import1_EditList";
            this.Text = "FrmHr_HR_Employee_Import1_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Counter shown for rows whose status is none of ADD_NEW, NO_CHANGE or ERROR.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom textnotall;
        /// <summary>
        /// Counter shown for rows with the NO_CHANGE status.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom textnotimport;
        /// <summary>
        /// Counter shown for rows with the ERROR status.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom textfail;
        /// <summary>
        /// Counter shown for rows with the ADD_NEW status.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom textImported;
        /// <summary>
        /// Counter shown for the grid view's row count.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIATextCom textreqconfirm;
        /// <summary>
        /// Date picker read on every Import click to set mUpdateDate.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom date;
        private GARRERIA.Base.Controls.GARRERIAButton btnimport;
        /// <summary>
        /// Stays null unless components are added to it; Dispose checks for that before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}

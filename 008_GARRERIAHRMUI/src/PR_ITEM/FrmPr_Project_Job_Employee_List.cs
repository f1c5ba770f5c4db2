/*
 * Lists project job records per employee, filtered by an organization tree and a report period.
 * The period combo sets the from/to range, and the date pickers can narrow it inside those bounds.
 * Both ends are kept in reportOptionTwo and reportPeriodDate. View reloads the data through
 * Pr_Project_Job_Employee using that range. Other buttons delete selected rows, open a quick-add
 * dialog, open the formula setup list, and run a formula calculation over the loaded table that
 * can then be saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;

using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Project_Job_Employee_List : GARRERIA.Base.Forms.FrmDataList
    {
        #region Class members

        #region Components
        /// <summary>
        /// End of the selected range. LoadData passes it on as DayEnd and as the INP_DayOW,
        /// INP_DayOWEnd and INP_Month parameters.
        /// </summary>
        private DateTime reportPeriodDate;
        /// <summary>
        /// Start of the selected range. LoadData passes it on as DateWork and DayStart and in the
        /// INP_DateWork and INP_ComeDate parameters.
        /// </summary>
        private DateTime reportOptionTwo;
        /// <summary>
        /// Typed reference to the same object as DataObject, so the class's own members such as
        /// ParaSQL and DayStart can be set without casting each time.
        /// </summary>
        private Pr_Project_Job_Employee m_DataObject = null;
        /// <summary>
        /// The period and date-picker handlers act only while this is false, and LoadData resets it
        /// to false when it ends.
        /// </summary>
        private bool m_isLoad = false;
        private string rowKey;
        #endregion

        #endregion

        #region Init Methods
        /// <summary>
        /// The relation fields are set before anything binds, because the tree and grid link
        /// org-structure nodes to rows through them. LoadData runs before LoadFilter, so that first
        /// load uses whatever range the two date fields hold at that point.
        /// </summary>
        public FrmPr_Project_Job_Employee_List(GARRERIAMain ftsmain) : base(ftsmain, "FrmPr_Project_Job_Employee_List")
        {
            this.RelTreeListIdField = "OrgStructureId";
            this.RelGridIdField = "OrgStructureId";
            this.ParentRelGridIdField = "OrgStructureParentId";
            InitializeComponent();

            ShowTreeList = true;

            AddHandlerEvents();

            BindTreeList();
            BindGrid();
            ConfigGrid();
            LoadData();
            LoadLayout();

            ConfigTreeList();
            // Focusing the first node raises FocusedNodeChanged, which records that node's key.
            if (treeList.Nodes.Count > 0)
            {
                int rowhandle = treeList.SetFocusedNode(treeList.Nodes[0]);
            }

            // The fields passed in may still be at default(DateTime). In that case LoadFilter only
            // chooses a period and leaves the pickers untouched.
            LoadFilter(reportOptionTwo, reportPeriodDate);
        }

        public override void BindTreeList()
        {
            // The tree is built from the OrgStructure table of the data object's DataSet, keyed by
            // id and parent id. Only the name column is shown; the two id columns are added as
            // hidden.
            treeList.CreateTreeList(DataObject.DataSet.Tables["OrgStructure"], "OrgStructureId", "OrgStructureParentId");
            treeList.SetTextColumn(DataObject.GetFieldInfo("OrgStructureId"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("OrgStructureParentId"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("OrgStructureName"));
            treeList.BindData();
        }
        #endregion

        #region Event Handlers
        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);

            // The node's bound row is read as a DataRowView, and its OrgStructureId is stored as
            // text.
            this.rowKey = ((DataRowView)treeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
            
            // The row-indicator width is resized to the current row count after the base call has
            // applied the node change.
            grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }

        #endregion

        #region Load Data
        public override void LoadData()
        {
            // The first call only creates the data object and returns without loading. Rows are
            // fetched only on later calls.
            if (this.DataObject == null)
            {
                DataObject = new Pr_Project_Job_Employee(GARRERIAMain, true);
                this.m_DataObject = (Pr_Project_Job_Employee)DataObject;
                return;
            }

            // An empty FormName marks the first real load. FormName and ParaSQL are filled once,
            // so the parameter dates keep the values of that call. Later loads change only
            // DateWork, DayStart and DayEnd.
            if (this.m_DataObject.FormName == string.Empty)
            {
                m_DataObject.FormName = Name;
                m_DataObject.ParaSQL = new Hashtable();
                // Each date is wrapped in single quotes as text. The yyyy and MM forms pass only
                // the year and the month of the end date; for an end in month 3 the values are the
                // year and '03'.
                m_DataObject.ParaSQL.Add("INP_DateWork", "'" + reportOptionTwo.ToString("yyyy-MM-dd") + "'");
                m_DataObject.ParaSQL.Add("INP_ComeDate ", "'" + reportOptionTwo.ToString("yyyy-MM-dd") + "'");
                m_DataObject.ParaSQL.Add("INP_DayOW", "'" + reportPeriodDate.ToString("yyyy-MM-dd") + "'");
                m_DataObject.ParaSQL.Add("INP_DayOWEnd", "'" + reportPeriodDate.ToString("yyyy") + "'");
                m_DataObject.ParaSQL.Add("INP_Month", "'" + reportPeriodDate.ToString("MM") + "'");
            }
            this.m_DataObject.DateWork = reportOptionTwo;
            this.m_DataObject.DayStart = reportOptionTwo;
            this.m_DataObject.DayEnd = reportPeriodDate;
            m_DataObject.LoadData();
            this.m_isLoad = false;
        }

        /// <summary>
        /// Selects the first report period whose DayStart..DayEnd range contains dateStart, with
        /// both ends inclusive. If none matches, it falls back to the first period. When a range
        /// is given, the pickers then show it, not the period's own bounds.
        /// </summary>
        private void LoadFilter(DateTime dateStart, DateTime dateEnd)
        {
            // The combo's items are the periods returned here, so index i in the loop maps
            // straight to a ReportPeriod.
            ArrayList ProItemList = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
            f_cbPeriod.Set(ProItemList);
            for (int i = 0; i < f_cbPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = (ReportPeriod)f_cbPeriod.ComboBox.Properties.Items[i];
                // Both ends are inclusive. A period from day 1 to day 31 matches a dateStart of
                // day 1, day 31 or any day between.
                if (rp.DayStart.CompareTo(dateStart) <= 0 && rp.DayEnd.CompareTo(dateStart) >= 0)
                {
                    f_cbPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            // When nothing matched, the first period is chosen. With a default dateStart, a period
            // matches only if it starts at DateTime.MinValue, so most often this fallback applies.
            if (f_cbPeriod.ComboBox.SelectedIndex < 0)
            {
                f_cbPeriod.ComboBox.SelectedIndex = 0;
            }
            // Only a real date overrides the pickers and the range fields; the default value
            // leaves them as the period change set them.
            if (dateStart != default(DateTime))
            {
                f_ipFrom.DateTime.EditValue = dateStart;
                f_ipTo.DateTime.EditValue = dateEnd;
                reportOptionTwo = dateStart;
                reportPeriodDate = dateEnd;
            }
        }
        #endregion

        #region Overides Methods
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The toolbar New command is turned off and hidden. New records come only through the
            // quick-add button.
            toolbar.NewEnable = false;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }


        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The edit form gets this list form, the new/edit flag, the record id and the current
            // Condition.
            frmDataEditDetail = new FrmPr_Project_Job_Employee_EditDetail(GARRERIAMain, this, isnew, true,
                id, Condition);
        }

        public override void BindGrid()
        {

            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("FormName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FormTitle"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FormCode"), false, false);
            // DateWork is shown as a day/month/year date. ComeDate below uses the "g" format,
            // which adds the short time.
            grid.SetDateColumn(DataObject.GetFieldInfo("DateWork"), "dd/MM/yyyy", "dd/MM/yyyy");
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkCheckTypeId"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkDayTypeId"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkShiftId"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ComeSignalTypeId"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OutSignalTypeId"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WorkPeriodShort"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("LunchBreak"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeBonus"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ProjectDescription"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Description"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BankWorkDesc"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TimeTableDesc"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NumberTimeWorkDesc"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TitleDesc"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeValue"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeValueHours"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeValueHoursAdd"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeValueAdd"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeValueHoursOW"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TimeValueOW"));
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgStructureId"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgStructureParentId"), false, false);
            // JobTranStatusId is shown as a multi-column combo filled with the status list loaded
            // for this module, not as a raw id.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("JobTranStatusId"), Job_Tran_Status.LoadStatusPR_ITEM(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo("ComeDate"), "g", "g");
            grid.SetTextColumn(DataObject.GetFieldInfo("ComeTime"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("ModifiedDate"), "dd/MM/yyyy", "dd/MM/yyyy");
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsModified"));
            grid.SetTextColumn(DataObject.GetFieldInfo("ModifiedReasonDesc"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgStructureName"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ModifiedWorkDesc"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("f_NumberDayWorking"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("f_DayInLieu"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("f_NumberDayWorkingAPP"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("f_DayInLieuAPP"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("f_NumberAbsentUnpay"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("f_NumberAbsentUnpayAPP"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("f_NumberAbsentApp"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("f_NumberOWNight"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("f_RoleType"));
            grid.BindData();
        }
        #endregion

        #region private methods
        private void AddHandlerEvents()
        {
            // Null input is turned off in both pickers. The Validated handlers rely on this when
            // they pass EditValue to Convert.ToDateTime.
            this.f_ipFrom.DateTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.f_ipTo.DateTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void DeleteRecord()
        {
            if (grid.ViewGrid.SelectedRowsCount > 0)
            {
                // The delete-rights check runs before the confirmation prompt, which shows how
                // many rows are selected.
                CheckSecurityBussiess(DataAction.DeleteAction);
                if (GARRERIAMessageBox.ShowYesNoMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Project_Job_Employee_List.DeleteRows", "Xóa {0} dòng đã chọn?"), grid.ViewGrid.SelectedRowsCount)) == DialogResult.Yes)
                {
                    int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                    List<DataRow> deletedRows = new List<DataRow>();
                    // Negative handles, which DevExpress uses for group rows, are skipped. The
                    // DataRow objects are collected first, so every row is found before any
                    // deletion can change the grid.
                    for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                    {
                        if (selectedRows[i] >= 0)
                        {
                            deletedRows.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                        }
                    }
                    foreach (DataRow row in deletedRows)
                    {
                        // Each row is deleted by the value in the data object's IdField column.
                        object id = row[DataObject.IdField];
                        UpdateDeletedRecord(id);
                    }
                }
            }
        }

        private void f_btnRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnNewQuick_Click(object sender, EventArgs e)
        {
            try
            {
                FrmPr_Project_Job_Employee_QuickAdd frm = new FrmPr_Project_Job_Employee_QuickAdd(GARRERIAMain);
                // Data reloads only when the quick-add dialog returns OK. On cancel the grid stays
                // as it is.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void f_cbPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (!m_isLoad)
                {
                    // The server date is the upper limit. Both ends of the chosen period are
                    // clamped to it, and rp is the combo item itself, so the clamped values stay
                    // on that item.
                    DateTime datMax = Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
                    ReportPeriod rp = (ReportPeriod)f_cbPeriod.ComboBox.SelectedItem;
                    if (rp.DayEnd.CompareTo(datMax) > 0)
                    {
                        // Example: for a period from day 1 to day 31 with a server date of day 15,
                        // DayEnd becomes day 15 and both pickers are limited to days 1–15.
                        rp.DayEnd = datMax;
                    }

                    if (rp.DayStart.CompareTo(datMax) > 0)
                    {
                        rp.DayStart = datMax;
                    }

                    // The range fields follow the period, and the picker bounds and values are set
                    // to match it.
                    reportOptionTwo = rp.DayStart;
                    reportPeriodDate = rp.DayEnd;

                    f_ipFrom.DateTime.Properties.MaxValue = rp.DayEnd;
                    f_ipFrom.DateTime.Properties.MinValue = rp.DayStart;
                    f_ipFrom.DateTime.EditValue = reportOptionTwo;

                    f_ipTo.DateTime.Properties.MaxValue = rp.DayEnd;
                    f_ipTo.DateTime.Properties.MinValue = rp.DayStart;
                    f_ipTo.DateTime.EditValue = reportPeriodDate;
                }
            }
            catch (GARRERIAException garreriaEx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
        }

        private void f_ipTo_Validated(object sender, EventArgs e)
        {
            if (!m_isLoad)
            {
                // Nothing happens when the end date is unchanged. An end earlier than the start is
                // pulled back to the start; with a start of day 10, entering day 5 resets the end
                // to day 10.
                if (reportPeriodDate.CompareTo(Convert.ToDateTime(f_ipTo.DateTime.EditValue)) != 0)
                {
                    if (reportOptionTwo.CompareTo(Convert.ToDateTime(f_ipTo.DateTime.EditValue)) > 0)
                    {
                        reportPeriodDate = reportOptionTwo;
                        f_ipTo.DateTime.EditValue = reportOptionTwo;
                    }
                    else
                    {
                        reportPeriodDate = Convert.ToDateTime(f_ipTo.DateTime.EditValue);
                    }
                }
            }
        }

        private void f_ipFrom_Validated(object sender, EventArgs e)
        {
            if (!m_isLoad)
            {
                // A new start date also moves the end to that same day, so the range becomes one
                // day until the end is changed. Example: changing the start from day 1 to day 8
                // gives a range of day 8 to day 8.
                if (reportOptionTwo.CompareTo(Convert.ToDateTime(f_ipFrom.DateTime.EditValue)) != 0)
                {
                    reportOptionTwo = Convert.ToDateTime(f_ipFrom.DateTime.EditValue);
                    f_ipTo.DateTime.EditValue = reportOptionTwo;
                    reportPeriodDate = reportOptionTwo;
                }
            }
        }

        public virtual void AddExpression()
        {
            try
            {
                // FormName is filled only by LoadData on its first real load. Until then this
                // method returns without doing anything.
                if (DataObject == null || this.DataObject.FormName == string.Empty)
                {
                    return;
                }
                CheckSecurityBussiess(DataAction.EditAction);
                // The formula list for this form's name opens as a non-modal MDI child, so the
                // list form stays usable while it is open.
                FrmSys_Form_Calculation_List frm = new FrmSys_Form_Calculation_List(GARRERIAMain, DataObject.FormName);
                frm.MdiParent = global::Resources.MainFormHolder.SharedForm;
                frm.Show();
            }
            catch (GARRERIAException garreriaEx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public virtual void ExpressionCalculation()
        {
            try
            {
                // Same guard as in AddExpression: no data object or no FormName means there is
                // nothing to calculate.
                if (DataObject == null || this.DataObject.FormName == string.Empty)
                {
                    return;
                }
                CheckSecurityBussiess(DataAction.EditAction);
                bool focus = toolbar.Focus();
                String error = string.Empty;
                GARRERIAMain.WaitDialogShow("", "", 0, 100);
                // The calculation runs over the whole loaded DataTable. It returns false on
                // failure, but it can also return true with messages in error.
                bool result = DataObject.CheckSysFormCalculation(DataObject.DataTable, ref error, true, false);
                GARRERIAMain.WaitDialogHide();
                // A non-empty error message is shown as an error even when the result is true.
                // Only a clean run reaches the info message and the save prompt.
                if (result == false || (result && error != string.Empty))
                {
                    GARRERIAMessageBox.ShowErrorMessage(error);
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Base.Code_0022", "Tính toán xong!"));
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Base.Code_0026", "Có gắng lưu dữ liệu?")) == DialogResult.Yes)
                    {
                        // Results are written back only if the user agrees. Otherwise the
                        // calculated values stay in memory.
                        DataObject.UpdateData();
                    }
                }
            }
            catch (GARRERIAException garreriaEx)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreriaEx);
            }
            catch (Exception ex)
            {
                // For a general exception the wait dialog is hidden before the message is shown.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        private void f_btnAddExpression_Click(object sender, EventArgs e)
        {
            // Both formula buttons call the virtual methods, so a subclass that overrides them
            // also changes what the buttons do.
            AddExpression();
        }

        private void f_btnExpressionCalculation_Click(object sender, EventArgs e)
        {
            ExpressionCalculation();
        }

        #endregion
    }
}

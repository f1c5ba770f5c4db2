/*
 * Holds the list form's grid context-menu and period handling. SaveLayout stores the state of each
 * context-menu item. SelectMatchingPeriod fills the period combo, and OnPeriodChanged copies the
 * chosen period into the date editors and the startDate/endDate fields. OnActionMenuClick reads
 * key values from the focused grid row and opens the dialog for the clicked menu item. Some of
 * those cases reload contractExpView afterwards, and the timekeeping case uses the
 * startDate/endDate values that OnPeriodChanged left behind.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.Class;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using GARRERIA.ShareUI.HRM;
using GARRERIA.Tools;
using GARRERIA.Base;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.HRMBusiness.Recruitment;
using DevExpress.XtraEditors.Repository;
using GARRERIA.ShareUI;
using DevExpress.XtraGrid;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Contract_Exp_View_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// After the base layout is saved, the grid gets its context menu back and one settings
        /// record is stored per item, keyed by the form Name, "MENU" and the upper-cased item name.
        /// A Tag that converts to 1 becomes the first flag. Convert.ToInt32 turns the null produced
        /// by the "as" casts into 0, so an item that is not a ToolStripMenuItem is stored with no
        /// shortcut and unchecked.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (gridContextMenu != null)
            {
                grid.ContextMenuStrip = gridContextMenu;
                ToolStripItem tsi = mnuFunction;
                // The loop starts at 2, so the first two items are never stored, and separators
                // are skipped. Items are read through grid.ContextMenuStrip, which is the same
                // strip once it has been assigned above.
                for (int i = 2; i < gridContextMenu.Items.Count; i++)
                    if (!(grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        tsi = gridContextMenu.Items[i];
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, "MENU", tsi.Name.ToUpper(), (1 == Convert.ToInt32(tsi.Tag)), tsi.Available, tsi.Width, tsi.ImageIndex, Convert.ToInt32((tsi as ToolStripMenuItem)?.ShortcutKeys), Convert.ToInt32((tsi as ToolStripMenuItem)?.Checked) != 0, Convert.ToInt32(tsi.Visible) != 0, Convert.ToInt32(tsi.Enabled) != 0, "");
                    }
            }
        }

        /// <summary>
        /// Pending grid edits are committed, then CloseOK is always returned, so closing never asks
        /// about unsaved changes.
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            EndEdit();
            return ChangedStatus.CloseOK;
        }

        /// <summary>
        /// The period list is reloaded and index 0 is selected as the fallback. The first period
        /// whose range fully covers firstDay..lastDay is then selected. For example, a period of
        /// 1–31 Jan covers firstDay 10 Jan and lastDay 20 Jan, but a request spanning 20 Jan–5 Feb
        /// leaves index 0 selected.
        /// </summary>
        void SelectMatchingPeriod(DateTime firstDay, DateTime lastDay)
        {
            ArrayList datasource = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            employeeCombo.Set(datasource);
            employeeCombo.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < employeeCombo.ComboBox.Properties.Items.Count; i++)
            {
                var item = employeeCombo.ComboBox.Properties.Items[i] as ReportPeriod;
                if (item.DayStart <= firstDay && item.DayEnd >= lastDay)
                {
                    employeeCombo.ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }
        /// <summary>
        /// The selected period's bounds go to both date editors and to the startDate/endDate
        /// fields, which the timekeeping menu action later passes to its dialog.
        /// </summary>
        void OnPeriodChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                var vers = employeeCombo.ComboBox.SelectedItem as ReportPeriod;

                startDateEdit.DateTime.EditValue = vers.DayStart;
                endDateEdit.DateTime.EditValue = vers.DayEnd;
                startDate = vers.DayStart;
                endDate = vers.DayEnd;
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

        /// <summary>
        /// The row indicator width is recomputed from the current row count so that row numbers
        /// fit.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Every header is word-wrapped. A column whose field name ends in "_TOTAL" is drawn green
        /// and bold; for "SALARY_TOTAL", LastIndexOf gives 6, which equals 12 − 6. Any exception is
        /// swallowed, so the header keeps whatever appearance was set before the failure.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;

                    if (e.Column.FieldName.LastIndexOf("_TOTAL") == e.Column.FieldName.Length - "_TOTAL".Length)
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// The dictionary list form type is resolved from the shared UI lookup by table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// The edit-detail form type comes from the HRM-specific lookup instead.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Dispatches the context-menu items by item name. When call ends up true, the grid data is
        /// reloaded once after the switch.
        /// </summary>
        void OnActionMenuClick(object sender, EventArgs e)
        {
            try
            {
                bool call = false;
                // lấy mã nhân viên
                string empID = string.Empty;
                string timeskyperiodid = string.Empty;
                object adID = string.Empty;
                string evatualteID = string.Empty;
                // The bulk-update case uses the focused column and its AllowEdit flag.
                string cln = grid.CurrentColumnName;
                bool bAllowEdit = grid.ViewGrid.Columns[cln].OptionsColumn.AllowEdit;
                var selectIndex = grid.ViewGrid.GetSelectedRows();
                // Key values come only from a focused data row. With no row focused, or a negative
                // handle, empID stays empty, and the return below makes every menu item do
                // nothing.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    // lẩy mã nhân viên , lẩy thông tin hợp đồng
                    empID = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
                    timeskyperiodid = grid.ViewGrid.GetFocusedRowCellValue("TIMEKEEPING_PERIOD_ID").ToString();
                    adID = grid.ViewGrid.GetFocusedRowCellValue("ID");
                    evatualteID = grid.ViewGrid.GetFocusedRowCellValue("EVATUALTE_ID").ToString();
                }
                if (empID == string.Empty) return;

                // A name that matches no case does nothing and leaves call false.
                switch (((ToolStripItem)sender).Name)
                {
                    case "mnuContract_View":
                        if (grid.ViewGrid.SelectedRowsCount > 0)
                        {
                            // This case uses the first selected row rather than the focused row,
                            // and passes that row's "ID" to the evaluation list.
                            int isRow = Convert.ToInt16(grid.ViewGrid.GetSelectedRows()[0].ToString());
                            string conId = grid.ViewGrid.GetDataRow(isRow)["ID"].ToString();
                            if (new FrmHr_Employee_Contract_Evaluate_EditList(GARRERIAMain, conId).ShowDialog() == DialogResult.Cancel)
                                break;
                            call = true;
                        }
                        else
                            GARRERIAMessageBox.ShowErrorMessage("Chưa chọn nhân viên để xem !");
                        break;
                    // Writes one value into the current column of every selected row.
                    case "mnuUpdate_dropdown":

                        if (!bAllowEdit)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_COLUMN_NOT_EDITABLE", "Cột này không được phép sửa !"));
                            break;
                        }
                       
                        if (selectIndex.Count() == 0)
                            break;

                        // Selected DataRows are captured before the dialog opens, so later
                        // selection changes do not alter the target set. Negative handles such as
                        // group rows are dropped.
                        ArrayList rowdatas = new ArrayList();
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            if (selectIndex[i] >= 0)
                                rowdatas.Add(grid.ViewGrid.GetDataRow(selectIndex[i]));
                        }
                        GridColumn column = grid.ViewGrid.Columns[cln];
                        FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, column);
                        DialogResult dialog = frm.ShowDialog();
                        // Anything but OK leaves the rows untouched. This case never sets call, so
                        // edited rows are not reloaded.
                        if (frm.DialogResult != DialogResult.OK)
                            return;
                        try
                        {
                            // Grid repaint is suspended during the loop, and the finally block
                            // resumes it even if a row assignment throws.
                            grid.ViewGrid.BeginUpdate();

                            for (int i = 0; i < rowdatas.Count; i++)
                            {
                                // Định nghĩa hàng cần cập nhật dữ liệu
                                DataRow dr = (DataRow)rowdatas[i];

                                string sBase = column.FieldName.ToUpper();
                                // The branch is chosen by the upper-cased field name, but the
                                // write uses the current column name. GRADE and RANK trigger the
                                // contract period recalculation, CHAR_VALUE1 triggers
                                // ColumnValueChanged, and any other column is only assigned.
                                // EndEdit runs first in each branch so the follow-up call sees the
                                // committed value.
                                if ("GRADE".Equals(sBase) || "RANK".Equals(sBase))
                                {
                                    dr[cln] = frm.value;
                                    dr.EndEdit();
                                    contractExpView.Calculate_ContractPeriod(dr);
                                }
                                else if ("CHAR_VALUE1".Equals(sBase))
                                {
                                    dr[cln] = frm.value;
                                    dr.EndEdit();
                                    contractExpView.ColumnValueChanged(dr);
                                }
                                else
                                {
                                    dr[cln] = frm.value;
                                    dr.EndEdit();
                                }
                            }
                        }
                        finally {
                            grid.ViewGrid.EndUpdate();
                        }
                        break;
                    case "mnuContract_Edit":
                        // Opens the employee's contract editor with AUTHORITY_EDITALL; any result
                        // other than Cancel triggers the reload.
                        if (new FrmHr_Employee_Contract_EditList(GARRERIAMain, empID, false, true, WorkshopAccess.AUTHORITY_EDITALL).ShowDialog() == DialogResult.Cancel)
                            break;
                        call = true;
                        break;
                    case "MNUTRAINING":
                        FrmHr_Employee_Training frmTrain = new FrmHr_Employee_Training(GARRERIAMain, empID, false, false);
                        string cFormName = frmTrain.Text;
                        FrmHr_Employee_Training tr = frmTrain;
                        // The title temporarily becomes original title + "2" + empID + "" + period
                        // id, for example "Training" with "E01" and "P05" gives "Training2E01P05".
                        // It is restored after the dialog closes.
                        string[] frmvalue = new string[]{cFormName,"2" ,empID,"",timeskyperiodid};
                        tr.Text = string.Concat(frmvalue);
                        // Unlike the contract cases, the reload happens here when the dialog
                        // returns Cancel.
                        if (frmTrain.ShowDialog()==DialogResult.Cancel)
                        {
                            call = true;
                            
                            
                        }
                        frmTrain.Text = cFormName;
                        break;
                    case "mnuLeave_View":
                   
                        // The leave view spans the current year from GARRERIAMain, not the period
                        // selected in the combo.
                        if (new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, GARRERIAMain.DayStartOfCurrentYear, GARRERIAMain.DayEndOfCurrentYear, empID, timeskyperiodid, false).ShowDialog() == DialogResult.Cancel)
                            break;
                        call = true;
                        break;

                    case "mnuTimekeeping_View":
                        // The timekeeping view gets the startDate/endDate set by OnPeriodChanged,
                        // and the data reloads whatever the dialog returns.
                        DialogResult dlg = new FrmHr_Time_Work_V3_Month_EditList(GARRERIAMain, empID, startDate, endDate, string.Empty) { Owner = GARRERIASystem.MainForm }.ShowDialog();
                        call = true;

                        break;
                    case "mnuEvaluate_View":
                        // The evaluation list receives the row "ID" and EVATUALTE_ID. Its title
                        // uses "1" in the same concatenation pattern, and a Cancel result triggers
                        // the reload.
                        FrmHr_Contract_Evaluation_EditList frmRan = new FrmHr_Contract_Evaluation_EditList(GARRERIAMain, adID, evatualteID);
                        cFormName = frmRan.Text;
                        FrmHr_Contract_Evaluation_EditList fhe = frmRan;
                        string[] frmvalue1 = new string[] { cFormName, "1", empID, "", timeskyperiodid };
                        fhe.Text = string.Concat(frmvalue1);
                        if (frmRan.ShowDialog() == DialogResult.Cancel)
                        {
                            call = true;


                        }
                        frmRan.Text = cFormName;

                        break;
                    case "mnuView":
                        // The job transition status view is keyed by the fixed table name plus the
                        // employee, period and row ID, and is never followed by a reload.
                        JobOfferManagement.FrmViewJobTranStatus frmJobTranStatus = new JobOfferManagement.FrmViewJobTranStatus(GARRERIAMain, "Hr_Employee_Contract_Exp_View",
                            empID, timeskyperiodid, adID.ToString());
                        DialogResult show = frmJobTranStatus.ShowDialog();

                        break;
                }
                if (call)
                    try
                    {
                        // A reload failure goes to background exception handling and ends the
                        // handler.
                        contractExpView.LoadData();
                    }
                    catch (GARRERIAException ex)
                    {
                        GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                        return;
                    }
            }
            catch (GARRERIAException fe)
            {
                // Only GARRERIAException is routed to the exception manager here.
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
        }

    }
}

/*
 * Shows asset maintenance log records in a grid for a chosen date range, and lets the user print,
 * edit, lock and e-mail them. The constructor builds the grid columns, sets the current server
 * month as the range and then calls LoadData. The two date pickers are the shared state: the
 * period combo writes them, and loading, printing and locking all read them. The business object
 * behind DataObject does the loading, and ShowFormEditor decides whether the edit dialog may open
 * for the focused row. The mail button does not use the grid; it queries due schedule entries,
 * renders a report to HTML and sends it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using System.Data;
using System.Data.Common;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraReports.UI;
using System.IO;
using GARRERIA.HRMUI.HR;
using System.Linq;

namespace GARRERIA.HRMUI.ASM
{
    public class FrmAs_Assets_Maintenance_Log_List : FrmDataList
    {
        public FrmAs_Assets_Maintenance_Log_List()
        {
            InitializeComponent();
        }

        public FrmAs_Assets_Maintenance_Log_List(GARRERIAMain ftsmain)
            : base(ftsmain, ConstantTable.As_Assets_Maintenance_Log)
        {
            InitializeComponent();
            // BindGrid reads DataObject.DataSet and its field info, so DataObject must already be
            // non-null at this point, before LoadData runs.
            BindGrid();
            ConfigGrid();
            LoadLayout();
            DateTime dtsysdate = Functions.GetDateTimeServer(GARRERIAMain);
            // Builds the current month from the server clock rather than the local one. A server
            // day in a 30-day month gives day 1 to day 30: adding one month to day 1 and then
            // subtracting one day lands on the last day.
            DateTime d1 = new DateTime(dtsysdate.Year, dtsysdate.Month, 1);
            DateTime d2 = d1.AddMonths(1).AddDays(-1);
            Load_Period(d1, d2);
            LoadData();
        }

        /// <summary>
        /// Progress dialog for the mail action, hidden on both the success and the failure path of
        /// BT_SENDMAIL_Click.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm loadingForm;
        /// <summary>
        /// Typed handle to the same object as DataObject. It is assigned only where LoadData
        /// creates that object, and the load, lock and filter code uses it to set StartDate,
        /// EndDate and Condittion.
        /// </summary>
        private HRMBusiness.ASM.As_Assets_Maintenance_Log Obj_Assets_Maintenance_Log;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton BT_LOAD;
        private GARRERIADateCom dtpToDate;
        private GARRERIADateCom dtpFromDate;
        private GARRERIASingleComboCom cboPeriodList;
        private GARRERIAButton BT_COMPLETE;
        private GARRERIAButton BT_SENDMAIL;

        #region Form_Load

        /// <summary>
        /// Fills the period combo and selects the period whose start and end exactly equal the
        /// given range. If no period matches, the first item stays selected.
        /// </summary>
        private void Load_Period(DateTime dtfrom, DateTime dtto)
        {
            System.Collections.ArrayList periods = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cboPeriodList.Set(periods);

            // Index 0 is preselected so the combo always has a selection even when the loop finds
            // no match.
            cboPeriodList.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < cboPeriodList.ComboBox.Properties.Items.Count; i = i + 1)
            {
                ReportPeriod emp = (ReportPeriod)cboPeriodList.ComboBox.Properties.Items[i];
                // DateTime equality also compares the time of day, so a period whose start or end
                // is not at midnight never matches a midnight-based range.
                if ((emp.DayStart == dtfrom))
                {
                    if (emp.DayEnd == dtto)
                    {
                        cboPeriodList.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The pickers are written last, so they hold dtfrom and dtto even if a change handler
            // on the combo has already copied another period's dates into them.
            dtpFromDate.DateTime.EditValue = dtfrom;
            dtpToDate.DateTime.EditValue = dtto;
        }

        /// <summary>
        /// Works in two steps. On the first call it only creates the business object and keeps a
        /// typed reference to it. On every later call it applies the picker range and the fixed
        /// condition, reloads, then refreshes the bound data.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new HRMBusiness.ASM.As_Assets_Maintenance_Log(GARRERIAMain,true);
                Obj_Assets_Maintenance_Log = (HRMBusiness.ASM.As_Assets_Maintenance_Log)DataObject;
            }
            else
            {
                Obj_Assets_Maintenance_Log.StartDate = Convert.ToDateTime(dtpFromDate.DateTime.EditValue);
                Obj_Assets_Maintenance_Log.EndDate = Convert.ToDateTime(dtpToDate.DateTime.EditValue);
                Obj_Assets_Maintenance_Log.Condittion = ConstantTable.As_Assets_Maintenance_Log_CHONUOCHETHEOPHIEU;
                Obj_Assets_Maintenance_Log.LoadData();
                Obj_Assets_Maintenance_Log.RefreshDm();
            }
        }

        /// <summary>
        /// Registers each field of the log table with the grid and picks an editor per column:
        /// text, date, date-time with an explicit format, check box, number, or a lookup combo.
        /// BindData is called last, after every column is defined.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_ID), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_CODE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_ASSETS_NAME), false, true);
            // The employee combo looks up names in the Hr_Employee table of the same DataSet, so
            // that table must be loaded alongside the log table.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_EMPID), DataObject.DataSet.Tables[ConstantTable.Hr_Employee], ConstantTable.Hr_Employee_FULLNAME, ConstantTable.Hr_Employee_EMPID, ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_DATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_DATEHANDOVER));
            grid.SetDateColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_DATERECEIVE));
            grid.SetCheckColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_ERROR));
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_ASSETS_CODE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_MAINTENANCENOTEHANDOVER), false, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_DUEDATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_ADDONHANDOVER), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_CONCLUSION), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_ADDONSUGGEST), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_NOTE), false, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_EMPIDHANDOVER), DataObject.DataSet.Tables[ConstantTable.Hr_Employee], ConstantTable.Hr_Employee_FULLNAME, ConstantTable.As_Assets_Maintenance_Log_EMPIDHANDOVER, ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_MAINTENANCECOST));
            grid.SetNumberColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_DAY));
            // Status values are shown through the list returned by
            // Hr_Maintenance_Status.GetMaintenanceStatus, the same class whose Wait and Finish
            // values ShowFormEditor compares against.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_STATUS), HRMBusiness.ASM.Hr_Maintenance_Status.GetMaintenanceStatus(GARRERIAMain));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_STUPID), "dd-MM-yyyy hh:mm:ss");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_LASTUPDATE), "dd-MM-yyyy hh:mm:ss");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_LUSER), "dd-MM-yyyy hh:mm:ss");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_WORKINGSTART), "dd-MM-yyyy hh:mm:ss");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_WORKINGEND), "dd-MM-yyyy hh:mm:ss");
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_DEPARTMENTNAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_EMPID), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_FULLNAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_MOBILE), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_ASSETTYPENAME), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(ConstantTable.As_Assets_Maintenance_Log_DESCRIPTION), false, true);
            grid.BindData();

        }

        /// <summary>
        /// Runs the base layout and then makes the asset code column read-only. It also hides the
        /// New and Delete toolbar items, so records are not added or removed from this list.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns[ConstantTable.As_Assets_Maintenance_Log_ASSETS_CODE].OptionsColumn.AllowEdit = false;
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;
        }

        #endregion

        /// <summary>
        /// In phiếu
        /// </summary>
        public override void PrintRecord()
        {
            // A negative focused handle means no data row is focused, so nothing is printed. The
            // result of the print dialog is not used.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                string CODE = grid.ViewGrid.GetFocusedRowCellValue(ConstantTable.As_Assets_Maintenance_Log_CODE).ToString();
                // The print form gets the record code plus the current picker range, not the range
                // that was used for the last load.
                DialogResult dlog = new FrmAs_Assets_Maintenance_Log_Print(GARRERIAMain, CODE, Convert.ToDateTime(dtpFromDate.DateTime.EditValue), Convert.ToDateTime(dtpToDate.DateTime.EditValue)).ShowDialog();
            }
        }

        /// <summary>
        /// Guards the edit dialog. If the focused row's status is not Wait, the code searches the
        /// loaded log table for an earlier-dated row matching the status filter. When one is found,
        /// it shows that row's date and due date and does not open the editor. Otherwise, or when
        /// the status is Wait, it opens the editor. A data row must be focused, because the row is
        /// indexed directly.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            if (grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[ConstantTable.As_Assets_Maintenance_Log_STATUS].ToString() != HRMBusiness.ASM.Hr_Maintenance_Status.Wait)
            {
                DateTime date = Convert.ToDateTime(grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[ConstantTable.As_Assets_Maintenance_Log_DATE]);

                DataTable dt = DataObject.DataSet.Tables[ConstantTable.As_Assets_Maintenance_Log];
                // The filter string for DataTable.Select is assembled from five pieces. The date
                // is written in month-first form inside quotes.
                string[] str = new string[5];
                str[0] = ConstantTable.As_Assets_Maintenance_Log_DATE + " < '";
                str[1] = date.ToString("MM/dd/yyyy");
                str[2] = "' and " + ConstantTable.As_Assets_Maintenance_Log_STATUS + " = '";
                str[3] = date.ToString("MM/dd/yyyy");
                str[4] = HRMBusiness.ASM.Hr_Maintenance_Status.Finish + "'";
                // Select only searches rows already loaded into the DataTable, that is, the
                // current date range, not the whole database.
                DataRow[] dr = dt.Select(string.Concat(str));

                if (dr != null)
                {
                    if (dr.Length > 0)
                    {
                        string msg ="";
                        msg= GARRERIAMain.ResourceManager.GetLocalizedText(ConstantMessage.C1191, "Đã thực hiện bảo trì sau ngày đến hạn bảo trì.\n\nThời gian bảo trì thực tế: từ {0} đến {1}");
                        // Only the first matching row is reported. Its DATE and DUEDATE fill the
                        // two placeholders of the localized message, formatted day-first.
                        GARRERIAMessageBox.ShowInfoMessage(string.Format(msg, Convert.ToDateTime(dr[0][ConstantTable.As_Assets_Maintenance_Log_DATE]).ToString("dd/MM/yyyy"), Convert.ToDateTime(dr[0][ConstantTable.As_Assets_Maintenance_Log_DUEDATE]).ToString("dd/MM/yyyy")));
                        return;
                    }
                    else
                    {
                        ShowFormEditor_MTLog(flgnew);
                    }
                }
                else
                {
                    ShowFormEditor_MTLog(flgnew);
                }
               
            }
            else
            {
                ShowFormEditor_MTLog(flgnew);
            }
        }

        /// <summary>
        /// Opens the editor dialog modally, then reloads the list and puts focus back on the
        /// previously focused row handle. That handle may point at a different record if the reload
        /// changed the row order or count.
        /// </summary>
        private void ShowFormEditor_MTLog(bool flgnew)
        {
            int row = grid.ViewGrid.FocusedRowHandle;
            FrmAs_Assets_Maintenance_Log_EditDetail_Layout frmedit;
            if (flgnew== true)
            {
                // The add-rights check runs before any editor is built. For a new record the id
                // argument is null and the mode code is empty.
                CheckSecurityBussiess(DataAction.AddAction);
                string modalCode = String.Empty;
                if (ShowTreeList == true)
                {
                    if (treeList.FocusedNode != null)
                    {
                        // The fourth editor argument is true only when the tree list is shown, a
                        // node is focused and a related tree id field is configured. In every
                        // other new-record case it is false.
                        if (RelTreeListIdField != String.Empty)
                        {
                            frmedit = new FrmAs_Assets_Maintenance_Log_EditDetail_Layout(GARRERIAMain, this, flgnew,
                                true, null, modalCode);
                        }
                        else
                        {
                            frmedit = new FrmAs_Assets_Maintenance_Log_EditDetail_Layout(GARRERIAMain, this, flgnew,
                                false, null, modalCode);
                        }
                    }
                    else
                    {
                        frmedit = new FrmAs_Assets_Maintenance_Log_EditDetail_Layout(GARRERIAMain, this, flgnew,
                                false, null, modalCode);
                    }
                }
                else
                {
                    frmedit = new FrmAs_Assets_Maintenance_Log_EditDetail_Layout(GARRERIAMain, this, flgnew,
                                false, null, modalCode);
                }

                // The modal result is not inspected. The list is reloaded below whether the user
                // saved or cancelled.
                DialogResult result = frmedit.ShowDialog(this);
                frmedit.Close();
                frmedit = null;
            }
            else if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                CheckSecurityBussiess(DataAction.EditAction);
                // The focused row's value in the id field identifies the record to edit.
                frmedit = new FrmAs_Assets_Maintenance_Log_EditDetail_Layout(GARRERIAMain, this, flgnew,
                                                                true,
                                                                grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[DataObject.IdField],
                                                                String.Empty);
                if (frmedit == null)
                    return;
                if ((int)Mode == 1)
                {
                    DialogResult result = frmedit.ShowDialog(this);
                    frmedit.Close();
                    frmedit = null;
                }
                else
                {
                    DialogResult result = frmedit.ShowDialog(this);
                    frmedit.Close();
                    frmedit = null;
                }
            }
            LoadData();
            grid.ViewGrid.FocusedRowHandle = row;
        }

        /// <summary>
        /// Has an empty body. Editors for this list are opened through ShowFormEditor_MTLog
        /// instead.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
        }

        /// <summary>
        /// Xử lý: Trả về Form danh mục
        /// </summary>
        /// <returns></returns>
        public override Type GetFrmDicList(String tablename)
        {
            // Maps a table name to the list form type through the shared lookup in GetTypeDic.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Xử lý: Trả về Form Detail danh mục
        /// </summary>
        /// <returns></returns>
        public override Type GetFrmDicEditList(String tablename)
        {
            // Maps a table name to the dictionary edit-list form type through GetTypeHRMDic.
            return Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Xử lý: Trả về Form danh mục Detail
        /// </summary>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(String tablename)
        {
            // Maps a table name to the dictionary edit-detail form type through GetTypeHRMDic.
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region FrmEvent

        /// <summary>
        /// Copies the selected period's start and end into the pickers. It does not reload; the
        /// grid changes only when the load button is pressed.
        /// </summary>
        private void cboReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            ReportPeriod repot = (ReportPeriod)cboPeriodList.ComboBox.SelectedItem;

            dtpFromDate.DateTime.EditValue = repot.DayStart;
            dtpToDate.DateTime.EditValue = repot.DayEnd;
        }

        /// <summary>
        /// Bound to BT_LOAD. It repeats the reload step of LoadData but routes any exception to the
        /// exception manager instead of letting it escape the click.
        /// </summary>
        private void Click_PeriodList(object sender, System.EventArgs e)
        {
            try
            {
                Obj_Assets_Maintenance_Log.StartDate = Convert.ToDateTime(dtpFromDate.DateTime.EditValue);
                Obj_Assets_Maintenance_Log.EndDate = Convert.ToDateTime(dtpToDate.DateTime.EditValue);
                Obj_Assets_Maintenance_Log.Condittion = ConstantTable.As_Assets_Maintenance_Log_CHONUOCHETHEOPHIEU;
                Obj_Assets_Maintenance_Log.LoadData();
                Obj_Assets_Maintenance_Log.RefreshDm();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// After a yes/no confirmation showing the picker range, adds a lock for that range. The
        /// lock covers all services when the selected period's name contains either of two
        /// localized markers, and only this log's class otherwise. The success message appears only
        /// when AddNewLock returns true, and the data is refreshed in both branches.
        /// </summary>
        private void BT_COMPLETE_Click(object sender, System.EventArgs e)
        {
            try
            {
                String mgs = GARRERIAMain.ResourceManager.GetLocalizedText(ConstantMessage.C1681, "Khóa dữ liệu bảo trì từ ngày {0} đến ngày {1}?");
                if (GARRERIAMessageBox.ShowYesNoMessage(String.Format(mgs, Convert.ToDateTime(dtpFromDate.DateTime.EditValue).ToString("dd/MM/yyyy"), Convert.ToDateTime(dtpToDate.DateTime.EditValue).ToString("dd/MM/yyyy"))) == System.Windows.Forms.DialogResult.Yes)
                {

                    HRMBusiness.ASM.Dm_Assets_Lock objasms_id_lock = new HRMBusiness.ASM.Dm_Assets_Lock(GARRERIAMain, true);

                    // The period name is taken from the combo, while the locked range comes from
                    // the pickers. If the user edited the pickers by hand, the two can differ.
                    ReportPeriod repot = (ReportPeriod)cboPeriodList.ComboBox.SelectedItem;
                     
                    if (repot.ReportPeriodName.Contains(GARRERIAMain.MsgManager.Localize( ConstantMessage.M0014))|| repot.ReportPeriodName.Contains(GARRERIAMain.MsgManager.Localize(ConstantMessage.M0081)))
                    {
                        if (objasms_id_lock.AddNewLock(Convert.ToDateTime(dtpFromDate.DateTime.EditValue), Convert.ToDateTime(dtpToDate.DateTime.EditValue), ConstantVariable.lockctrName_LCK, ConstantVariable.lockService_ALL))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ConstantMessage.C1870, ConstantMessage.C2833));
                        }
                    }
                    else
                        if (objasms_id_lock.AddNewLock(Convert.ToDateTime(dtpFromDate.DateTime.EditValue), Convert.ToDateTime(dtpToDate.DateTime.EditValue), ConstantVariable.lockctrName_LCK, ConstantsName.Class_Assets_Maintenance_Log))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ConstantMessage.C1870, ConstantMessage.C2833));
                    }

                    DataObject.RefreshDm();
                }

            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sends the maintenance due reminder. It reads schedule ids whose due date is on or before
        /// today's server date, then loads the mail template row. It renders a report over those
        /// ids to HTML and mails the HTML as the body.
        /// </summary>
        private void BT_SENDMAIL_Click(object sender, System.EventArgs e)
        {
            try
            {
                loadingForm = new WaitDialogForm("Đang thực hiện, xin đợi trong giây lát", GARRERIAMain.ResourceManager.GetLocalizedText(ConstantMessage.M0155, "Thông báo"), new Size(260, 50));

                XtraReport reportviewer = GARRERIAMain.ReportTemplate;
                string email_subject = string.Empty;
                string email_content = string.Empty;
                string email_to = string.Empty;

                // sendmail
                string sql02 = "";
                // Compares dates with CONVERT(DATE, ...) on both sides, so time parts are ignored
                // and an item due later today is included.
                sql02 = @"SELECT ID FROM As_Assets_Maintenance_Schedule
                            WHERE CONVERT(DATE, DueDate) <= CONVERT(DATE, GETDATE())";

                DbCommand cmd11 = GARRERIAMain.DbMain.GetSqlStringCommand(sql02);
                DataTable tbl_check = GARRERIAMain.DbMain.LoadDataTable(cmd11,
                    ConstantTable.Sys_SQLScript);
                // With no due items, the else branch throws a localized message that the outer
                // catch reports. No mail is sent in that case.
                if (tbl_check.Rows.Count > 0)
                {
                    // Each id is read as a Guid and joined with commas, for example two rows give
                    // "id1,id2". A null id would make Field<Guid> throw, and the outer catch would
                    // report it.
                    string list_id = string.Join(",", tbl_check.AsEnumerable().Select(r => r.Field<Guid>(ConstantTable.As_Assets_Maintenance_Log_ID)).ToList());

                    sql02 = @"Select Head, SubHead, Body, Footer, table_name from Sys_SQLScript where table_name = 'TBS-Reminder-mail-PERIOD-06'";
                    cmd11 = GARRERIAMain.DbMain.GetSqlStringCommand(sql02);
                    DataTable tbl_checkPERIOD06 = GARRERIAMain.DbMain.LoadDataTable(cmd11,
                        ConstantTable.Sys_SQLScript);
                    // The template row supplies the subject from Head, the recipient list from
                    // SubHead, and the chart image bytes from Body.
                    if (tbl_checkPERIOD06.Rows.Count > 0)
                    {
                        DataRow dr = tbl_checkPERIOD06.Rows[0];

                        email_subject = dr["Head"].ToString();

                        email_to = dr["SubHead"].ToString();

                        try
                        {
                            // The image is written to a temporary png file whose path is passed to
                            // the report. Any failure in this block leaves reportviewer as
                            // GARRERIAMain.ReportTemplate, and that template is then exported.
                            Byte[] chartImageBytes = (byte[])dr["Body"];
                            string fileName = Functions.GetTempFilePathWithExtension("png");
                            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                            fs.Write(chartImageBytes, 0, chartImageBytes.Length);
                            fs.Close();

                            reportviewer = new HRMUI.HR.Rpt_As_Assets_Maintenance_Due(GARRERIAMain, ConstantTable.As_Assets_Maintenance_Log, fileName, 0, list_id);
                        }
                        catch
                        {
                        }

                        //Export Html
                        if (reportviewer != null)
                        {
                            // The report is exported into memory and read back as text. The stream
                            // is rewound first, because ExportToHtml leaves the position at the
                            // end.
                            MemoryStream mem = new MemoryStream();
                            try
                            {
                                reportviewer.ExportToHtml(mem);
                                mem.Seek(0, SeekOrigin.Begin);
                                StreamReader reader = new StreamReader(mem);
                                email_content = reader.ReadToEnd();

                            }
                            catch (GARRERIAException ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                mem.Close();
                                mem.Flush();
                            }

                        }

                        // The recipient string is passed to the constructor and also assigned to
                        // list_to before sending.
                        GARRERIA.ShareBusiness.HR.Sys_SendMail sendmail = new ShareBusiness.HR.Sys_SendMail(GARRERIAMain, email_to,
                           email_subject, email_content);

                        sendmail.list_to = email_to;

                        bool sut = sendmail.Send_Mail(true);
                    }
                    else
                    {
                        throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("EMAIL_TEMPLATE_NOT_FOUND", "Không tìm thấy mẫu email"));
                    }
                }
                else
                {
                    throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText(ConstantMessage.C0003, ConstantMessage.M0155));
                }

                // The dialog is hidden before the success message, so the message box is not
                // covered by it.
                if (loadingForm != null)
                {
                    loadingForm.Hide();
                }
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("SEND_MAIL_SUCCESS", "Đã gửi email thành công"));
            }
            catch (Exception ex)
            {
                // Every failure path, including the two empty-data exceptions above, ends here.
                // The wait dialog is hidden first and the exception is then passed to the
                // exception manager.
                if (loadingForm != null)
                {
                    loadingForm.Hide();
                }
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container when there is one, then lets the base form
        /// release its own resources.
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

        /// <summary>
        /// Creates the bottom-panel controls and places them next to the inherited toolbar and
        /// panels. It also wires the handlers: period combo change to cboReportPeriod_ComboChange,
        /// BT_LOAD to Click_PeriodList, BT_COMPLETE to BT_COMPLETE_Click and BT_SENDMAIL to
        /// BT_SENDMAIL_Click. Layout is suspended on each panel while it is configured and resumed
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAs_Assets_Maintenance_Log_List));
            this.cboPeriodList = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dtpFromDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpToDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.BT_LOAD = new GARRERIA.Base.Controls.GARRERIAButton();
            this.BT_COMPLETE = new GARRERIA.Base.Controls.GARRERIAButton();
            this.BT_SENDMAIL = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.toolbar.Size = new System.Drawing.Size(1100, 34);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 34);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(1100, 520);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1100, 6);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.BT_COMPLETE);
            this.palBottom.Controls.Add(this.BT_LOAD);
            this.palBottom.Controls.Add(this.dtpToDate);
            this.palBottom.Controls.Add(this.dtpFromDate);
            this.palBottom.Controls.Add(this.cboPeriodList);
            this.palBottom.Controls.Add(this.BT_SENDMAIL);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 560);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(1100, 40);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(900, 34);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(200, 520);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(894, 34);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(6, 520);
            // 
            // cboPeriodList
            // 
            this.cboPeriodList.HelpText = "";
            this.cboPeriodList.LabelLength = 80;
            this.cboPeriodList.LabelText = "Kỳ báo cáo";
            this.cboPeriodList.Location = new System.Drawing.Point(8, 9);
            this.cboPeriodList.Margin = new System.Windows.Forms.Padding(4);
            this.cboPeriodList.Name = "cboPeriodList";
            this.cboPeriodList.Size = new System.Drawing.Size(260, 22);
            this.cboPeriodList.TabIndex = 0;
            this.cboPeriodList.Text = "Kỳ báo cáo";
            this.cboPeriodList.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboReportPeriod_ComboChange);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpFromDate.HelpText = "";
            this.dtpFromDate.IsChanged = false;
            this.dtpFromDate.LabelLength = 60;
            this.dtpFromDate.LabelText = "Từ ngày";
            this.dtpFromDate.Location = new System.Drawing.Point(276, 9);
            this.dtpFromDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(180, 22);
            this.dtpFromDate.TabIndex = 1;
            this.dtpFromDate.Text = "Từ ngày";
            // 
            // dtpToDate
            // 
            this.dtpToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpToDate.HelpText = "";
            this.dtpToDate.IsChanged = false;
            this.dtpToDate.LabelLength = 60;
            this.dtpToDate.LabelText = "Đến ngày";
            this.dtpToDate.Location = new System.Drawing.Point(464, 9);
            this.dtpToDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(180, 22);
            this.dtpToDate.TabIndex = 2;
            this.dtpToDate.Text = "Đến ngày";
            // 
            // BT_LOAD
            // 
            this.BT_LOAD.Appearance.Options.UseTextOptions = true;
            this.BT_LOAD.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.BT_LOAD.HelpText = "";
            this.BT_LOAD.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BT_LOAD.ImageOptions.Image")));
            this.BT_LOAD.Location = new System.Drawing.Point(652, 6);
            this.BT_LOAD.Margin = new System.Windows.Forms.Padding(4);
            this.BT_LOAD.Name = "BT_LOAD";
            this.BT_LOAD.Size = new System.Drawing.Size(100, 28);
            this.BT_LOAD.TabIndex = 3;
            this.BT_LOAD.Text = "Lấy dữ liệu";
            this.BT_LOAD.Click += new System.EventHandler(this.Click_PeriodList);
            // 
            // BT_COMPLETE
            // 
            this.BT_COMPLETE.Appearance.Options.UseTextOptions = true;
            this.BT_COMPLETE.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.BT_COMPLETE.HelpText = "";
            this.BT_COMPLETE.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BT_COMPLETE.ImageOptions.Image")));
            this.BT_COMPLETE.Location = new System.Drawing.Point(760, 6);
            this.BT_COMPLETE.Margin = new System.Windows.Forms.Padding(4);
            this.BT_COMPLETE.Name = "BT_COMPLETE";
            this.BT_COMPLETE.Size = new System.Drawing.Size(100, 28);
            this.BT_COMPLETE.TabIndex = 4;
            this.BT_COMPLETE.Text = "Hoàn thành";
            this.BT_COMPLETE.Click += new System.EventHandler(this.BT_COMPLETE_Click);
            // 
            // BT_SENDMAIL
            // 
            this.BT_SENDMAIL.HelpText = "";
            this.BT_SENDMAIL.ImageOptions.ImageIndex = 0;
            this.BT_SENDMAIL.Location = new System.Drawing.Point(868, 6);
            this.BT_SENDMAIL.Margin = new System.Windows.Forms.Padding(4);
            this.BT_SENDMAIL.Name = "BT_SENDMAIL";
            this.BT_SENDMAIL.Size = new System.Drawing.Size(100, 28);
            this.BT_SENDMAIL.TabIndex = 5;
            this.BT_SENDMAIL.Text = "Gửi mail";
            this.BT_SENDMAIL.Click += new System.EventHandler(this.BT_SENDMAIL_Click);
            // 
            // FrmAs_Assets_Maintenance_Log_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmAs_Assets_Maintenance_Log_List";
            this.Text = "FrmAs_Assets_Maintenance_Log_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }

    }
}

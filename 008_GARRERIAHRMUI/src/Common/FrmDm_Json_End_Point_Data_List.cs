/*
 * Lists saved JSON endpoint import results for a date range, and runs an import for one chosen
 * endpoint configuration. The constructors build the grid, fill the period combo and date pickers,
 * and (in the first constructor) load data; later, picking a period or clicking Load pushes the
 * picker dates into the shared Dm_Json_End_Point_Data object and reloads it. The import button
 * asks the user for a configuration row, puts the picker dates into its script text, runs that
 * script with cscript.exe, and records the script's output and error text on the matching grid row
 * or a new one before saving. The shared objJsonEndpointData field must already be set by LoadData
 * before a reload or an import uses it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using System.Diagnostics;
using GARRERIA.HRMUI.Systems;

using System.IO;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid;


namespace GARRERIA.HRMUI.Common
{
    public partial class FrmDm_Json_End_Point_Data_List : FrmDataList
    {
        #region Variables

        /// <summary>
        /// Typed view of DataObject; it is set only when LoadData creates a fresh data object, and
        /// reloads and imports read and write through it.
        /// </summary>
        Dm_Json_End_Point_Data objJsonEndpointData;

        #endregion


        #region Init

        public FrmDm_Json_End_Point_Data_List(GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Json_End_Point_Data.TABLE_NAME)
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();

            // Runs after BindGrid so the pickers hold the current month before the first LoadData
            // call reads them.
            setDateDefault();

            this.LoadData();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmDm_Json_End_Point_Data_List"/> class.
        /// </summary>
        /// <param name="garreriaMain">The GARRERIA main.</param>
        /// <param name="ds">The ds.</param>
        /// <param name="tablename">The tablename.</param>
        /// <param name="condition">The condition.</param>
        /// <param name="val">The val.</param>
        /// <param name="allowempty">if set to <c>true</c> [allowempty].</param>
        public FrmDm_Json_End_Point_Data_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, Dm_Json_End_Point_Data.TABLE_NAME, condition, val, allowempty)
        {
            InitializeComponent();
            this.BindGrid();

            setDateDefault();

            this.ConfigGrid();
            this.ConfigAction();

            this.LoadLayout();
        }

        #endregion

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // New and edit actions are hidden, so rows enter this list through the import button
            // rather than an edit form.
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.EditListVisible = BarItemVisibility.Never;
        }

        public override void LoadData()
        {
            // Three paths: copy-to-select mode wraps the data set passed in, the first normal call
            // creates the object and keeps a typed reference, and every later call reloads the
            // existing object with the picker range.
            if (this.Mode == DataListMode.CopyToSelect)
            {
                this.DataObject = new Dm_Json_End_Point_Data(this.GARRERIAMain, this.DataSet, this.TableName);
            }
            else if (this.DataObject == null)
            {
                this.DataObject = new Dm_Json_End_Point_Data(this.GARRERIAMain, this.AllowEmpty);
                objJsonEndpointData = (Dm_Json_End_Point_Data)this.DataObject;
            }
            else
            {
                // A null EditValue converts to DateTime.MinValue here, so an empty picker widens
                // the range instead of throwing.
                objJsonEndpointData.DayStart = Convert.ToDateTime(dtpFromDate.DateTime.EditValue);
                objJsonEndpointData.DayEnd = Convert.ToDateTime(dtpToDate.DateTime.EditValue);
                objJsonEndpointData.LoadData();
            }
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {

        }

        #region  protected Method

        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            // Endpoint identity columns follow GridReadOnly, while the status, message and content
            // columns below pass false for read-only.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_API_UNIQUE), this.AllowEmpty, this.GridReadOnly);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_JSON_ENDPOINT), this.AllowEmpty, this.GridReadOnly);

            // From and to dates show the date only; the created, modified and job-run columns show
            // time too, all with the same display format.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_FROM_DATE), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_TO_DATE), "", "");
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_CREATED_DATE), Dm_Json_End_Point_Data.DISPLAY_CREATED_DATE);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_MODIFIED_DATE), Dm_Json_End_Point_Data.DISPLAY_CREATED_DATE);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_IS_ACTIVE));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_BACK_UP_STATUS), this.AllowEmpty, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_MESSAGE), this.AllowEmpty, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_DATA_CONTENT), this.AllowEmpty, false);
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(Dm_Json_End_Point_Data.FIELD_JOB_RAN_DATE), Dm_Json_End_Point_Data.DISPLAY_CREATED_DATE);
            this.grid.BindData();
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // The edit-list form type is looked up by table name in the HRM dictionary map.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        #endregion
        #region Protect Method

        #endregion
        #region Private Method

        private void singleCbxKyKeTrinhChamCong_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // The cast assumes every combo item is a ReportPeriod, as setDateDefault loads
                // them; any failure goes to the exception manager.
                ReportPeriod selectrp = (ReportPeriod)this.singleCbxKyKeTrinhChamCong.ComboBox.SelectedItem;
                this.dtpFromDate.DateTime.EditValue = selectrp.DayStart;
                this.dtpToDate.DateTime.EditValue = selectrp.DayEnd;
                // Reloads at once so the grid always matches the period just picked.
                LoadData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void setDateDefault()
        {

            // Uses the server clock, not the local one, so every client picks the same default
            // month.
            var _now = Functions.GetDateTimeServer(GARRERIAMain);
            var dtstart = new DateTime(_now.Year, _now.Month, 1);
            // Last day of the month: for a server time in mid March, start is March 1 and end is
            // March 31; in February of a leap year end is the 29th.
            var dtend = dtstart.AddMonths(1).AddDays(-1);

            ArrayList arReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            singleCbxKyKeTrinhChamCong.Set(arReportPeriod);
            // Index 0 is the fallback when no period spans exactly the current calendar month.
            singleCbxKyKeTrinhChamCong.ComboBox.SelectedIndex = 0;

            for (int i = 0; i < singleCbxKyKeTrinhChamCong.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod infoData = (ReportPeriod)singleCbxKyKeTrinhChamCong.ComboBox.Properties.Items[i];
                // Only an exact match on both start and end selects a period; a period that merely
                // contains today does not.
                if (infoData.DayStart == dtstart && infoData.DayEnd == dtend)
                {
                    singleCbxKyKeTrinhChamCong.ComboBox.SelectedIndex = i;
                    break;
                }
            }

            // The pickers are set to the calendar month whether or not a matching period was
            // found.
            dtpFromDate.DateTime.EditValue = dtstart;
            dtpToDate.DateTime.EditValue = dtend;

        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnImporData_Click(object sender, EventArgs e)
        {
            try
            {
                var objBreeze = new Dm_Json_End_Point_Config(GARRERIAMain);
                // The configuration list opens as a modal pick dialog; nothing happens unless it
                // closes with OK and returns a row.
                var frmBreeze = new FrmDm_Json_End_Point_Config_List(GARRERIAMain, objBreeze.DataSet,
               Dm_Json_End_Point_Config.TABLE_NAME, Dm_Json_End_Point_Config.FIELD_UNIQUE, "", false);
                var dlgResult = frmBreeze.ShowDialog(this);
                if (frmBreeze.DialogResult == DialogResult.OK)
                {
                    string content = ((DataRow)frmBreeze.RetRow)[Dm_Json_End_Point_Config.FIELD_API_URL].ToString();
                    // Each Replace swaps one literal placeholder in the configured script text for
                    // a date in dd-MM-yyyy form; text without the placeholder passes through
                    // unchanged.
                    string dicdatetimefrom = content.Replace("fromDate='+globalUtilities.PrepareDate('fromDay-fromMonth-fromYear','1')+'", "" + Convert.ToDateTime(dtpFromDate.DateTime.EditValue).Date.ToString("dd-MM-yyyy") + "");
                    string dicdatetimeto = dicdatetimefrom.Replace("toDate='+globalUtilities.PrepareDate('toDay-toMonth-toYear','1')+'", "" + Convert.ToDateTime(dtpToDate.DateTime.EditValue).Date.ToString("dd-MM-yyyy") + "");
                    // This placeholder is filled with the from date, not the to date.
                    string fullcontent = dicdatetimeto.Replace("LastModified='+globalUtilities.PrepareDate('toDay-toMonth-toYear','1')+'", "" + Convert.ToDateTime(dtpFromDate.DateTime.EditValue).Date.ToString("dd-MM-yyyy") + "");
                    // The endpoint name read here is what later identifies the matching result
                    // row.
                    string Api_unique = ((DataRow)frmBreeze.RetRow)[Dm_Json_End_Point_Data.FIELD_JSON_ENDPOINT].ToString();

                    this.GARRERIAMain.WaitDialogShow(string.Format("Đang tải dữ liệu {0}", Api_unique), "", false, true);
                    //Thực hiện thao tác import data
                    ProcessStartInfo start = new ProcessStartInfo();
                    start.FileName = "cscript.exe";
                    // A GUID without dashes gives each run its own temporary .vbs file, so runs do
                    // not overwrite each other's scripts.
                    string pathScipt = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString().Replace("-", "") + ".vbs");

                    File.WriteAllText(pathScipt, fullcontent, System.Text.Encoding.UTF8);

                    // //B runs cscript in batch mode; the script path is quoted so spaces in the
                    // temp folder do not split it.
                    start.Arguments = string.Format("{0} \"{1}\" {2}", "//B", pathScipt, "//job:WSHPOST");

                    // Both streams are redirected, which needs UseShellExecute set to false; their
                    // text becomes the stored message and error.
                    start.RedirectStandardOutput = true;
                    start.StandardOutputEncoding = System.Text.Encoding.UTF8;
                    start.RedirectStandardError = true;
                    start.StandardErrorEncoding = System.Text.Encoding.UTF8;

                    start.UseShellExecute = false;
                    start.CreateNoWindow = false;
                    Process run = new Process();
                    run.StartInfo = start;

                    run.StartInfo.Verb = "runas";

                    bool startserver = run.Start();
                    try
                    {
                        // Standard error is read asynchronously while standard output is read to
                        // the end, so a full buffer on either pipe cannot block the script and the
                        // form against each other.
                        var errorTask = run.StandardError.ReadToEndAsync();
                        string result = run.StandardOutput.ReadToEnd();
                        string error_result = errorTask.GetAwaiter().GetResult();
                        // Reloads the saved results for the picker range so the check below sees
                        // rows already stored for this endpoint.
                        objJsonEndpointData.DayStart = Convert.ToDateTime(dtpFromDate.DateTime.EditValue);
                        objJsonEndpointData.DayEnd = Convert.ToDateTime(dtpToDate.DateTime.EditValue);
                        objJsonEndpointData.LoadData();
                        // A row matches when its trimmed endpoint equals the selected one and its
                        // from and to dates equal the picker dates, ignoring time of day.
                        if (objJsonEndpointData.DataTable.AsEnumerable().Any(x => x[Dm_Json_End_Point_Data.FIELD_JSON_ENDPOINT].ToString().Trim() == Api_unique.Trim()
                              && Convert.ToDateTime(x[Dm_Json_End_Point_Data.FIELD_FROM_DATE]).Date == Convert.ToDateTime(dtpFromDate.DateTime.EditValue).Date
                              && Convert.ToDateTime(x[Dm_Json_End_Point_Data.FIELD_TO_DATE]).Date == Convert.ToDateTime(dtpToDate.DateTime.EditValue).Date))
                        {
                            // Every matching row is updated, so duplicates for the same endpoint
                            // and range all get the same result.
                            foreach (DataRow item in objJsonEndpointData.DataTable.Rows)
                            {
                                if (item[Dm_Json_End_Point_Data.FIELD_JSON_ENDPOINT].ToString().Trim() == Api_unique.Trim())
                                {
                                    if (Convert.ToDateTime(item[Dm_Json_End_Point_Data.FIELD_FROM_DATE]).Date == Convert.ToDateTime(dtpFromDate.DateTime.EditValue).Date)
                                    {
                                        if (Convert.ToDateTime(item[Dm_Json_End_Point_Data.FIELD_TO_DATE]).Date == Convert.ToDateTime(dtpToDate.DateTime.EditValue).Date)
                                        {
                                            item[Dm_Json_End_Point_Data.FIELD_CREATED_DATE] = DateTime.Now;
                                            item[Dm_Json_End_Point_Data.FIELD_MODIFIED_DATE] = DateTime.Now;
                                            // Empty standard error after trimming counts as
                                            // success; any error text marks the row failed and is
                                            // kept in the status column.
                                            if (string.Empty == error_result.Trim())
                                            {
                                                item[Dm_Json_End_Point_Data.FIELD_IS_ACTIVE] = Dm_Json_End_Point_Data.BackUpStatus.COMPLETED;
                                                item[Dm_Json_End_Point_Data.FIELD_BACK_UP_STATUS] = "";
                                                item[Dm_Json_End_Point_Data.FIELD_MESSAGE] = result.Trim();
                                            }
                                            else
                                            {
                                                item[Dm_Json_End_Point_Data.FIELD_IS_ACTIVE] = Dm_Json_End_Point_Data.BackUpStatus.FAILED;
                                                item[Dm_Json_End_Point_Data.FIELD_BACK_UP_STATUS] = error_result;
                                                item[Dm_Json_End_Point_Data.FIELD_MESSAGE] = result.Trim();
                                            }
                                        }
                                    }
                                }
                             
                            }
                           
                        }
                        else
                        { 
                            // With no match a new row is added holding the endpoint name and the
                            // run result.
                            DataRow dr = objJsonEndpointData.AddNew();
                            dr[Dm_Json_End_Point_Data.FIELD_JSON_ENDPOINT] = Api_unique;
                            if (string.Empty == error_result.Trim())
                            {
                                dr[Dm_Json_End_Point_Data.FIELD_IS_ACTIVE] = Dm_Json_End_Point_Data.BackUpStatus.COMPLETED;
                                dr[Dm_Json_End_Point_Data.FIELD_BACK_UP_STATUS] = "";
                                dr[Dm_Json_End_Point_Data.FIELD_MESSAGE] = result.Trim();
                            }
                            else
                            {
                                dr[Dm_Json_End_Point_Data.FIELD_IS_ACTIVE] = Dm_Json_End_Point_Data.BackUpStatus.FAILED;
                                dr[Dm_Json_End_Point_Data.FIELD_BACK_UP_STATUS] = error_result;
                                dr[Dm_Json_End_Point_Data.FIELD_MESSAGE] = result.Trim();
                            }

                        }

                        // Writes the changed or added rows back through the data object.
                        objJsonEndpointData.UpdateData();

                        GARRERIAMain.WaitDialogHide();

                    }
                    catch (Exception ex)
                    {
                        GARRERIAMain.WaitDialogHide();
                        this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                    finally
                    {
                        // Cleanup errors are swallowed so closing the process handle cannot hide
                        // the import result.
                        try
                        {
                            GARRERIAMain.WaitDialogHide();
                            bool close = run.CloseMainWindow();
                            run.Close();
                        }
                        catch
                        {

                        }
                    }

                    try
                    {
                        // The temporary script is removed after the run; a failed delete is
                        // ignored.
                        File.Delete(pathScipt);
                    }
                    catch (Exception)
                    { }
                }
            }
            catch (Exception ex)
            {
                // Handles failures before the script runs, such as a bad config row or a failed
                // file write or process start.
                GARRERIAMain.WaitDialogHide();
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

    }

}

/*
 * Shows per-employee yearly sabbatical rows for one report period in a grid, next to an org-unit
 * tree built from the Dm_Orgunit table, and lets the user adjust values on the selected rows. The
 * constructor runs InitializeComponent, gives the form a name suffix, fills the year combo,
 * creates the data object, then binds the tree and grid and loads the saved layout. Picking a
 * period stores its bounds in curDayStart and curDayEnd. Those bounds are copied into objDM's
 * ParaSQL parameters and mDay fields before objDM reloads. The buttons rewrite cells of the
 * selected rows and then offer to send objDM.DataTable through CheckSysFormCalculation. Every grid
 * context-menu item shares one click handler, which picks its action by the item's Name.
 */
using DevExpress.XtraEditors;
using System;

using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMUI.TimeKeeping;
using System.ComponentModel;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Edit-list form for one time-work type. The type id passed to the constructor both names the
    /// form and filters the data object.
    /// </summary>
    public class FrmDm_Timesheet_Year_Sabbatical_Tmp : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject, set in LoadData when the data object is first created. The
        /// handlers below use it for ParaSQL, DataSet, DataTable and the calculation calls.
        /// </summary>
        private Dm_Timesheet_Year_Sabbatical_Tmp objDM;
        private System.ComponentModel.IContainer components;
        GARRERIAButton btnUnAccept;
        GARRERIAButton btnSabbaticalWorkDetail;
        GARRERIAButton btnAccept;
        GARRERIAButton btnAdd;
        GARRERIAButton btnLoadData;
        GARRERIASingleComboCom cboYear;
        ContextMenuStrip contextMenuStrip_grid;
        ToolStripMenuItem cmnuViewL_Leave;
        ToolStripMenuItem cmnuViewT_WorkTime;
        ToolStripSeparator toolStripSeparator1;
        ToolStripMenuItem cmnuViewH_Seniority;
        ToolStripMenuItem cmnuViewV_Experience;
        ToolStripMenuItem cmnuViewHDCC_Contract;
        ToolStripMenuItem cmnuViewEmployeeProfile;
        ToolStripSeparator toolStripSeparator2;
        ToolStripMenuItem cmnuCalcSabbatical;
        ToolStripMenuItem cmnuViewSabbatical;
        ToolStripMenuItem cmnuAddValue;

        DateTime curDayStart = DateTime.Today;
        /// <summary>
        /// Filled from the focused tree node's OrgUnitID in FocusedNodeChanged and cleared before
        /// each read.
        /// </summary>
        string orgunitid = string.Empty;
        /// <summary>
        /// Filled from the focused tree node's PARENTID column in FocusedNodeChanged, despite its
        /// name.
        /// </summary>
        string emlpoyeeid = string.Empty;
        DateTime curDayEnd = DateTime.Today;
        /// <summary>
        /// Stored on objDM.TimeWorkTypeId at every reload and appended to the form Name in the full
        /// constructor.
        /// </summary>
        private string timeWorkTypeId = "";
        string stringSelect = "";

        /// <summary>
        /// Parameterless constructor that only builds the controls. It loads no data, sets no
        /// period and does not change Name.
        /// </summary>
        public FrmDm_Timesheet_Year_Sabbatical_Tmp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor. The order of calls matters: the controls must exist before the combo
        /// is filled, and DataObject must exist before the tree and grid bind to its DataSet.
        /// </summary>
        public FrmDm_Timesheet_Year_Sabbatical_Tmp(GARRERIAMain garreriaMain, string timeWorkTypeId) :
            base(garreriaMain)
        {
            // Field defaults are reassigned here because this constructor chains to base instead
            // of the parameterless one.
            curDayStart = DateTime.Today;
            orgunitid = string.Empty;
            emlpoyeeid = string.Empty;
            curDayEnd = DateTime.Today;
            this.timeWorkTypeId = string.Empty;
            stringSelect = "";
            try
            {
                // A wait dialog is shown for the whole setup and hidden on both the success and
                // the failure path.
                garreriaMain.WaitDialogShow("", "", Resource.ldProcessingData, Resource.ldProgress);

                InitializeComponent();
                // Name comes from InitializeComponent, so with type id "X" the form becomes
                // "FrmDm_Timesheet_Year_Sabbatical_TmpTmpX". LoadData copies that Name into
                // objDM.FormName, and SaveLayout uses it as the settings key, so each work type
                // keeps its own values.
                Name = Name + "Tmp" + timeWorkTypeId;
                this.timeWorkTypeId = timeWorkTypeId;
                // Fills the period combo before the first LoadData so a period can already be
                // selected.
                ConfigCboYear();
                // On this first call DataObject is normally null, so the call only creates the
                // data object and sets objDM. It does not query any rows.
                LoadData();

                // The tree and grid are linked by OrgUnitID, and the tree's parent key is
                // PARENTID. These values match the keys passed to CreateTreeList in BindTreeList.
                RelTreeListIdField = "OrgUnitID";
                RelGridIdField = "OrgUnitID";
                ParentRelGridIdField = "PARENTID";

                // The tree list is still bound and configured, but hidden.
                ShowTreeList = false;
                BindTreeList();
                ShowTextFooter = true;
                // Grid setup from the base class, done after the relation fields above are set.
                base.ConfigGrid();


                ConfigTreeList();
                LoadLayout(garreriaMain);
                // Focusing the first root node makes FocusedNodeChanged fill orgunitid and
                // emlpoyeeid at once.
                if (treeList.Nodes.Count > 0)
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                garreriaMain.WaitDialogHide();

            }
            catch (Exception ex)
            {
                // The dialog is hidden before the exception is processed, and the exception is
                // then rethrown, so the form is never returned half built.
                garreriaMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                throw;
            }
        }

        #region override
        /// <summary>
        /// Has two paths. The first call creates the data object only. Later calls build ParaSQL
        /// once, push the current period and type into objDM, then ask objDM to query.
        /// </summary>
        public override void LoadData()
        {
            // DataObject is null only before the first call, so this branch runs once per form
            // instance.
            if (DataObject == null)
            {
                DataObject = new Dm_Timesheet_Year_Sabbatical_Tmp(GARRERIAMain, false);
                objDM = (Dm_Timesheet_Year_Sabbatical_Tmp)DataObject;
            }
            else
            {
                // An empty FormName means ParaSQL has not been built yet. After this block
                // FormName is set, so the block is skipped on later reloads, and the combo handler
                // updates the existing keys instead.
                if (objDM.FormName == string.Empty)
                {
                    objDM.FormName = Name;
                    // Every date parameter goes through the same conversion, with "''" passed as
                    // its fallback text.
                    objDM.ParaSQL = new Hashtable();
                    objDM.ParaSQL.Add("@sDay_Start", Functions.StringToSqlDatetimeIII(curDayStart.ToString(), "''"));
                    objDM.ParaSQL.Add("@sDay_End", Functions.StringToSqlDatetimeIII(curDayEnd.ToString(), "''"));
                    objDM.ParaSQL.Add("@sDay_Start_Test", Functions.StringToSqlDatetimeIII(curDayEnd.ToString(), "''"));
                    objDM.ParaSQL.Add("@sDay_End_Test", Functions.StringToSqlDatetimeIII(curDayEnd.ToString(), "''"));
                    // The employee parameter is built with PopulateString, while the org-unit
                    // parameter below uses StringToStringDB. Both are built from stringSelect.
                    objDM.ParaSQL.Add("@emlpoyeeid", Functions.PopulateString(stringSelect));
                    objDM.ParaSQL.Add("@orgunitid", Functions.StringToStringDB(stringSelect, "''"));
                    
                }
                // The period bounds and type are copied on every reload, whether or not ParaSQL
                // was just built.
                objDM.mDay_Start = curDayStart;
                objDM.mDay_End = curDayEnd;
                objDM.TimeWorkTypeId = timeWorkTypeId;
                // The actual query runs inside the data object, using the ParaSQL and mDay fields
                // set above.
                objDM.LoadData();

            }
        }

        /// <summary>
        /// Builds the grid from DataObject's table and registers every column by its field-info
        /// key, as text, date, date-time, combo or two-decimal number. It then binds the data and
        /// hooks cell styling.
        /// </summary>
        public override void BindGrid()
        {
            // Shared decimal precision for every number column in this method.
            int valuePrecision = 2;
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);		

            grid.SetTextColumn(DataObject.GetFieldInfo("4761"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EmployeeID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEEFULLNAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("420688"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("FIRST_DAY_OF_WORK"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("LAST_DAY_OF_WORK"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("1470048"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("510037"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("1271"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("26092"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("181414"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("3724"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_STATUSCODE"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("69162"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("5273"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("5304"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgUnitID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGUNITNAME"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("552277"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("200098"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PARENTID"), true, false);
            // A multi-column combo whose list is the Dm_Seniority_Type table from the same
            // DataSet. It shows SENIORITY_TYPE_NAME and stores SENIORITY_TYPE.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SENIORITY_TYPE"), DataObject.DataSet.Tables["Dm_Seniority_Type"], "SENIORITY_TYPE_NAME", "SENIORITY_TYPE", ComboComType.IDOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("300950"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("724299"), true, false);

            // Number columns are shown with two decimals. Their zero cells are hidden by
            // ViewGrid_RowCellStyle unless an earlier branch there styles them first.
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470116"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470129"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470142"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470155"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470168"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470181"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470194"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470207"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470220"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470233"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470248"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470263"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1472873"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1472894"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1472915"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1472936"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1472957"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1472978"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1472999"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473020"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473041"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473062"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473085"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473108"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473131"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473154"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473177"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473200"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473223"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473246"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473269"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473292"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473315"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473338"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473363"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473388"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473413"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TIME_SABBATICAL_MEDICAL"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("510157"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("510198"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470278"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470364"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("510080"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("510313"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("510233"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("510274"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TIME_SABBATICAL_EXTRALEAVE"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("510355"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470421"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1470440"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("S_TIME_SABBATICAL_STAGE_PAID_DAY"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("S_TIME_SABBATICAL_REMAINING_DAY"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473528"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TIME_SABBATICAL_ADD"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473622"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473647"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473670"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473723"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473778"), valuePrecision);
            grid.SetNumberColumn(DataObject.GetFieldInfo("1473837"), valuePrecision);
            // The loop suffix runs 11, 13, …, 47, which is 19 passes. For example, "304370" + "11"
            // gives key "3043701". Each pass registers eight number columns and one text column.
            for ( int hour=11; hour<=48; hour+=2)
            {
                // The key is the prefix string with the loop number appended as text; the two are
                // not added as numbers.
                grid.SetNumberColumn(DataObject.GetFieldInfo("304370" + hour.ToString()), valuePrecision);
                grid.SetNumberColumn(DataObject.GetFieldInfo("1473908" + hour.ToString()), valuePrecision);
                grid.SetNumberColumn(DataObject.GetFieldInfo("1473917" + hour.ToString()), valuePrecision);
                grid.SetNumberColumn(DataObject.GetFieldInfo("1473926" + hour.ToString()), valuePrecision);
                grid.SetNumberColumn(DataObject.GetFieldInfo("1473935" + hour.ToString()), valuePrecision);
                grid.SetNumberColumn(DataObject.GetFieldInfo("1473948" + hour.ToString()), valuePrecision);
                grid.SetNumberColumn(DataObject.GetFieldInfo("1473961" + hour.ToString()), valuePrecision);
                grid.SetNumberColumn(DataObject.GetFieldInfo("1473974" + hour.ToString()), valuePrecision);
                grid.SetTextColumn(DataObject.GetFieldInfo("1473987" + hour.ToString()), true, false);
                if (hour <= 0) { 
                    grid.SetTextColumn(DataObject.GetFieldInfo("1474008" + hour.ToString()), true, false);
                    grid.SetDateColumn(DataObject.GetFieldInfo("1474027" + hour.ToString()), "", "");
                }
            }
            grid.SetTextColumn(DataObject.GetFieldInfo("42156"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("675676"), true, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("1470093"), "383676");
            grid.SetTextColumn(DataObject.GetFieldInfo("3536"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("3606"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("668828"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("4591"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("403794"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("403895"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("403996"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("404097"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422203"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422230"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("403821"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422319"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("403852"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("403922"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422356"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("403953"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("404023"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422393"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("404054"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("404124"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422430"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422541"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422257"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422467"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422584"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422288"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422504"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("422627"), true, false);
            // Data is bound only after every column is declared.
            grid.BindData();

            // Styling is attached after BindData and runs for each cell the view draws.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
        }

        /// <summary>
        /// Styles each data cell. The branches are tested in order, so a column that matches an
        /// earlier branch is never checked against a later one.
        /// </summary>
        void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are group or special rows, and they are left unstyled.
                if (e.RowHandle >= 0)
                {
                    // These two columns are matched by column Name and get colour coding instead
                    // of having zeros hidden.
                    if (e.Column.Name == "510355" || e.Column.Name == "1470421")
                    {
                        // A DBNull value counts as zero.
                        object cellValue = grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName);
                        decimal numericValue = cellValue is DBNull ? 0m : Convert.ToDecimal(cellValue);
                        // A zero value gives YellowGreen and a negative value gives OrangeRed;
                        // positive values keep the default look. The colour is also registered
                        // with the grid under the field name and display text.
                        if (numericValue == 0)
                        {
                            e.Appearance.BackColor = Color.YellowGreen;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.YellowGreen);
                        }
                        else if (numericValue < 0)
                        {
                            e.Appearance.BackColor = Color.OrangeRed;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.OrangeRed);
                        }
                    }
                    else if (e.Column.FieldName.StartsWith("SIGN_") || e.Column.FieldName.StartsWith("TIME_CONFIG_OFF_CUR_") || e.Column.FieldName == "TIME_SABBATICAL_EXTRALEAVE" || e.Column.FieldName == "TIME_SABBATICAL_MEDICAL"){
                        // For SIGN_ and TIME_CONFIG_OFF_CUR_ columns and the two named sabbatical
                        // columns, a zero (or DBNull) value gets a text colour equal to its
                        // background, so the cell looks blank.
                        if ((e.CellValue is DBNull ? 0m : Convert.ToDecimal(e.CellValue)) == 0)
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                    else if (e.Column.Name == "EMPLOYEE_STATUSCODE")
                    {

                        // Any status code different from the default employee status is painted
                        // red. The default is fetched again for each drawn cell of this column.
                        if (this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString() != Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain))
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(e.Column.FieldName, grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(), Color.Red);
                        }
                    }
                    else if (e.Column.ColumnType == typeof(decimal))
                    {
                        // Any other decimal column hides zeros the same way, so only non-zero
                        // amounts are visible.
                        if ((e.CellValue is DBNull ? 0m : Convert.ToDecimal(e.CellValue)) == 0)
                        {
                            e.Appearance.ForeColor = e.Appearance.BackColor;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // A styling error is passed to the exception manager rather than thrown out of the
                // paint event.
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        /// <summary>
        /// Fills the period combo. The first branch uses report periods loaded for two years; the
        /// other builds two periods by hand from a start month. Either way, the entry whose
        /// DayStart year equals the current year is selected.
        /// </summary>
        private void ConfigCboYear()
        {
            // The g_DayNow system variable picks which way the periods are built.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars["g_DayNow"]))
            {
                ArrayList reportPeriods = ReportPeriod.LoadReportPeriodByYear_PR(GARRERIAMain, 2);
                cboYear.Set(reportPeriods);
                // Index 1 is the default choice, and the loop below replaces it when an entry's
                // start year matches the current year.
                cboYear.ComboBox.SelectedIndex = 1;
                for (int i = 0; i < cboYear.ComboBox.Properties.Items.Count; i++)
                {
                    if (((ReportPeriod)cboYear.ComboBox.Properties.Items[i]).DayStart.Year == GARRERIAMain.DayStartOfCurrentYear.Year)
                    {
                        cboYear.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                // g_Report_Period holds the month in which a period starts.
                int date_start_month = Convert.ToInt16(GARRERIAMain.SystemVars["g_Report_Period"].ToString());
                ArrayList arrPeriod = new ArrayList();
                // Localized label text, followed by the year, becomes each period's caption.
                string strTemp = GARRERIAMain.MsgManager.Localize("1470453");

                // Previous period: with start month 4 and current year Y, dt is 1 April of Y-1 and
                // the period ends one year later minus a day, on 31 March of Y.
                DateTime dt = new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, date_start_month, 1).AddYears(-1);

                // The period arguments are the caption, the first-year start, the range start and
                // end, and the reference year start.
                var objPeriod = new ReportPeriod(strTemp + " " + GARRERIAMain.DayStartOfCurrentYear.AddYears(-1).Year.ToString(), GARRERIAMain.DayStartOfFirstYear, dt, dt.AddYears(1).AddDays(-1), GARRERIAMain.DayStartOfCurrentYear.AddYears(-1));
                arrPeriod.Add(objPeriod);

                // Current period: it starts in the same month of the current year and ends one day
                // before the same month of the next year.
                DateTime dt1 = new DateTime(GARRERIAMain.DayStartOfCurrentYear.Year, date_start_month, 1);
                objPeriod = new ReportPeriod(strTemp + " " + GARRERIAMain.DayStartOfCurrentYear.Year.ToString(), GARRERIAMain.DayStartOfFirstYear, dt1, dt1.AddYears(1).AddDays(-1), GARRERIAMain.DayStartOfCurrentYear);
                arrPeriod.Add(objPeriod);

                // Only two entries are added here, and the selection loop below picks the one
                // whose DayStart year is the current year.
                cboYear.Set(arrPeriod);
                cboYear.ComboBox.SelectedIndex = 2;
                for (int i = 0; i < cboYear.ComboBox.Properties.Items.Count; i++)
                {
                    if (((ReportPeriod)cboYear.ComboBox.Properties.Items[i]).DayStart.Year == GARRERIAMain.DayStartOfCurrentYear.Year)
                    {
                        cboYear.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Runs when the period combo changes. It copies the chosen period's bounds into the form
        /// fields and objDM, rewrites the ParaSQL values, and then reloads.
        /// </summary>
        private void cboKeHoach_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // A negative index means nothing is selected, and in that case the handler changes
                // nothing.
                if (cboYear != null && cboYear.ComboBox.SelectedIndex >= 0)
                {
                    var selectedReportPeriod = ((Base.Systems.ReportPeriod)cboYear.ComboBox.SelectedItem);
                    // SelectedItem is cast to ReportPeriod because ConfigCboYear fills the combo
                    // with ReportPeriod objects only.
                    curDayStart = selectedReportPeriod.DayStart;
                    curDayEnd = selectedReportPeriod.DayEnd;
                    objDM.mDay_Start = selectedReportPeriod.DayStart;
                    objDM.mDay_End = selectedReportPeriod.DayEnd;
                    // ParaSQL exists only after the first non-creating LoadData. Until then
                    // nothing is reloaded, and the new bounds are picked up by the next LoadData.
                    if (objDM.ParaSQL != null)
                    {
                        objDM.ParaSQL["@sDay_Start"] = Functions.StringToSqlDatetimeIII(curDayStart.ToString(), "''");
                        objDM.ParaSQL["@sDay_End"] = Functions.StringToSqlDatetimeIII(curDayEnd.ToString(), "''");
                        objDM.ParaSQL["@sDay_Start_Test"] = Functions.StringToSqlDatetimeIII(curDayEnd.ToString(), "''");
                        objDM.ParaSQL["@sDay_End_Test"] = Functions.StringToSqlDatetimeIII(curDayEnd.ToString(), "''");
                        objDM.ParaSQL["@emlpoyeeid"] = Functions.PopulateString(stringSelect);
                        objDM.ParaSQL["@orgunitid"] = Functions.StringToStringDB(stringSelect, "''");
                        // LoadData rewrites mDay_Start, mDay_End and TimeWorkTypeId from the
                        // fields just set, then queries.
                        LoadData();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// After the base layout is saved, each context-menu item's visibility, width and image
        /// index is also stored under this form's Name.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            // Separators are skipped. LoadLayout sets grid.ContextMenuStrip to this same menu, so
            // the index checked in the loop points at the item that gets saved.
            if (contextMenuStrip_grid != null)
            {
                // save format toolbar
                ToolStripItem item = null;
                for (int i = 0; i < contextMenuStrip_grid.Items.Count; i++)
                {
                    if (!(grid.ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        item = contextMenuStrip_grid.Items[i];
                        // Saved under the key "contextMenuStrip_grid" and the item's Name. The
                        // fixed false, zero and empty arguments fill the rest of the
                        // column-settings signature.
                        GARRERIAMain.GridManager.SaveColumnSettings(Name, "contextMenuStrip_grid", item.Name, false, item.Available, item.Width, item.ImageIndex, 0, false, false, false, "", "");
                    }
                }
            }
        }

        /// <summary>
        /// One handler for every grid context-menu item, dispatched by the sender's Name. The
        /// focused row supplies the employee and date window, and the focused column and selected
        /// rows are used by Add_VBS.
        /// </summary>
        private void ViewEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                string _employeeid = string.Empty;
                string _employeename = string.Empty;
                DateTime _windowfromdate = DateTime.Today;
                DateTime _windowtodate = DateTime.Today;
                // The focused row and column are captured before any dialog opens, so focus can be
                // restored afterwards.
                int _intCurrRow = grid.ViewGrid.FocusedRowHandle;
                string colfocus = grid.CurrentColumnName;
                bool AllowEditColfocus = grid.ViewGrid.Columns[colfocus].OptionsColumn.AllowEdit;
                // The selected handles are read now and may include negative group-row handles,
                // which Add_VBS filters out.
                int[] _selRows = grid.ViewGrid.GetSelectedRows();

                // With no focused data row the employee id stays empty, and the handler returns
                // below without acting.
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    _employeeid = grid.ViewGrid.GetFocusedRowCellValue("EmployeeID").ToString();
                    _employeename = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEEFULLNAME").ToString();
                    _windowfromdate = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("FIRST_DAY_OF_WORK"));
                    _windowtodate = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue("LAST_DAY_OF_WORK"));
                    // The window end becomes the last minute of the last day of work: for example,
                    // a last day at midnight becomes that day at 23:59.
                    _windowtodate = _windowtodate.AddDays(1);
                    _windowtodate = _windowtodate.AddMinutes(-1);
                }
                if (_employeeid == string.Empty) return;
                // Names must match the designer's item Names exactly. The add-value item is named
                // "Add_VBS", not after its field.
                switch (((ToolStripMenuItem)sender).Name)
                {
                    case "cmnuCalcSabbatical":
                        // The permission check runs before the wait dialog, so a denial leaves no
                        // dialog open.
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.DM_TIMESHEET_YEAR_SABBATICAL_CONFIG, MIRORIAFunctionCollection.CRUD_DM_TIMESHEET_YEAR_SABBATICAL_CONFIG, DataAction.EditAction, "");
                        GARRERIAMain.WaitDialogShow("", "", Resource.ldProcessingData, Resource.ldProgress);
                        string serverMsgSeniority = string.Empty;
                        // Recalculates for the focused employee only, using the period end and the
                        // current ParaSQL and DataSet.
                        bool flagCheckSeniority = Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService(GARRERIAMain, curDayEnd, objDM.ParaSQL, objDM.DataSet, ref serverMsgSeniority, _employeeid, 0, false, "");
                        GARRERIAMain.WaitDialogHide();
                        // A failure with a server message shows that message and skips the reload.
                        // A failure with an empty message continues to the reload and the success
                        // message.
                        if (!flagCheckSeniority)
                        {
                            if (serverMsgSeniority != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(serverMsgSeniority);
                                break;
                            }
                        }
                        // Reload so the recalculated values appear in the grid.
                        LoadData();
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("436875", "Đã tiếp nhập dữ liệu thành công"));
                        break;
                    case "cmnuViewL_Leave":
                        // Opens the leave form for this employee over the work window computed
                        // above.
                        FrmHr_Employee_Leave_New_By_Employee fLeave = new FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, _windowfromdate, _windowtodate, _employeeid, _employeename, true);
                        if (fLeave.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = _intCurrRow;
                        }
                        break;
                    case "cmnuViewT_WorkTime":
                        FrmHr_Time_Work_V3_Month_EditList fTMonth = new FrmHr_Time_Work_V3_Month_EditList(GARRERIAMain, _employeeid, curDayStart, curDayEnd, string.Empty);
                        if (fTMonth.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = _intCurrRow;
                        }
                        break;
                    case "cmnuViewV_Experience":
                        FrmHr_Employee_Position_EditList myfrmPosition = new FrmHr_Employee_Position_EditList(GARRERIAMain, _employeeid, true, false, string.Empty, null);
                        String t = myfrmPosition.Text;
                        // The title gets "#V", the employee id, "#Nhap#" and the name appended,
                        // and is restored after the dialog closes. Title "A", id "E1" and name "N"
                        // give "A#VE1#Nhap#N".
                        myfrmPosition.Text = string.Concat(new string[] { t, "#V", _employeeid, "#Nhap#", _employeename });
                        if (myfrmPosition.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = _intCurrRow;
                        }
                        myfrmPosition.Text = t;
                        break;
                    case "cmnuViewH_Seniority":
                        FrmHr_Employee_Contract_EditList myfrmContract = new FrmHr_Employee_Contract_EditList(GARRERIAMain, _employeeid, true, false, null);
                        String tc = myfrmContract.Text;
                        myfrmContract.Text = string.Concat(new string[] { tc, "#V", _employeeid, "#Nhap#", _employeename });
                        if (myfrmContract.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = _intCurrRow;
                        }
                        myfrmContract.Text = tc;
                        break;
                    case "cmnuViewHDCC_Contract":
                        FrmHr_Employee_Status_EditList myfrmStatus = new FrmHr_Employee_Status_EditList(GARRERIAMain, _employeeid, true, false, null);
                        String tfrmStatus = myfrmStatus.Text;
                        myfrmStatus.Text = string.Concat(new string[] { tfrmStatus, "#V", _employeeid, "#Nhap#", _employeename });
                        if (myfrmStatus.ShowDialog() == DialogResult.OK)
                        {
                            grid.ViewGrid.FocusedRowHandle = _intCurrRow;
                        }
                        myfrmStatus.Text = tfrmStatus;
                        break;
                    case "cmnuViewEmployeeProfile":
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_MAINBOARD_VIEW_EMPLOYEE, MIRORIAFunctionCollection.EXECU_MAINBOARD_EDIT, DataAction.EditAction, DataAction.ExecuteAction);
                        // The profile form receives a copy of the DataSet, so objDM.DataSet is not
                        // changed by anything done in that form.
                        DataSet dsEmployee = objDM.DataSet.Copy();
                        FrmHrMain_EditDetail frmEmp = new FrmHrMain_EditDetail(GARRERIAMain, null, dsEmployee, _employeeid, false, false, "", "", false, "", null, 0);
                        string tfrmEmp = frmEmp.Text;
                        frmEmp.Text = string.Concat(new string[] { tfrmEmp, "#V", _employeeid, "#Nhap#", _employeename });
                        frmEmp.ShowDialog();
                        frmEmp.Text = tfrmEmp;
                        break;
                    // Writes one value into the focused column of every selected data row. It only
                    // runs when that column is editable, and LoadLayout leaves only four field
                    // prefixes editable.
                    case "Add_VBS":
                        if (AllowEditColfocus)
                        {
                            // With no selection the menu does nothing.
                            if (_selRows.Length == 0)
                                break;
                            // The DataRows are collected before the dialog opens, so the targets
                            // are fixed even if the grid changes in the meantime.
                            ArrayList _rows = new ArrayList();
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                // Negative handles are group rows with no DataRow behind them, so
                                // they are skipped.
                                if (_selRows[i] >= 0)
                                {
                                    _rows.Add(grid.ViewGrid.GetDataRow(_selRows[i]));
                                }
                            }
                            // The value dialog is given the focused column, and the user types or
                            // picks the value there.
                            GridColumn focusedColumn = grid.ViewGrid.Columns[colfocus];
                            FrmAdd_Value_Column fAdd_Colvar = new FrmAdd_Value_Column(GARRERIAMain, focusedColumn);
                            fAdd_Colvar.ShowDialog();
                            if (fAdd_Colvar.DialogResult != DialogResult.OK)
                                break;
                            try
                            {
                                // BeginUpdate holds repainting while rows change, and the finally
                                // block makes sure EndUpdate still runs if an assignment throws.
                                grid.ViewGrid.BeginUpdate();
                                for (int i = 0; i < _rows.Count; i++)
                                {
                                    var _r = (DataRow)_rows[i];
                                    // The value is written straight to the DataRow and committed
                                    // with EndEdit. Nothing is saved to the server here.
                                    _r[colfocus] = fAdd_Colvar.value;
                                    _r.EndEdit();
                                }
                            }
                            finally
                            {
                                grid.ViewGrid.EndUpdate();
                            }
                            break;
                        }
                        // Reached only when the focused column is read-only.
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("1469251", "Cột đang chọn không cho phép sửa"));
                        break;
                }
            }
            catch (GARRERIAException exc)
            {
                // Both catch blocks hide the wait dialog in case the failure happened while it was
                // open.
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(exc.Message);
            }
            catch (Exception exc)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Returns the list-form type for a lookup table name through the shared dictionary helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the edit-detail form type for a lookup table name through the HRM dictionary
        /// helper.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region button_button
        /// <summary>
        /// Asks twice. The first yes recalculates the previous year for the current period. The
        /// second yes sends the whole DataTable through the server-side calculation check.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {

                // The same localized keys serve as btnAdd's tooltip in LoadLayout.
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("1469461", "1469595")) == DialogResult.Yes)
                {
                    GARRERIAMain.WaitDialogShow("", "", Resource.ldProcessingData, Resource.ldProgress);
                    // The wait dialog is shown only around the server calls, so the prompts are
                    // never hidden behind it.
                    bool result = objDM.Calc_Sabbatical_Last_Year(curDayStart, curDayEnd);
                    GARRERIAMain.WaitDialogHide();
                    // Saying no here keeps the last-year recalculation but skips the check.
                    if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("1474102", "1474137")) == DialogResult.Yes)
                    {
                        string serverMsg = string.Empty;
                        GARRERIAMain.WaitDialogShow("", "", Resource.ldProcessingData, Resource.ldProgress);
                        // The whole DataTable is passed, not just the changed rows. A non-empty
                        // serverMsg is shown whatever the returned flag is.
                        bool flagCheck = objDM.CheckSysFormCalculation(objDM.DataTable, ref serverMsg, true, true);
                        GARRERIAMain.WaitDialogHide();
                        if (serverMsg != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(serverMsg);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(exc.ToString());
            }
        }
        /// <summary>
        /// Sets TIME_SABBATICAL_ADD on each selected row from its remaining days minus its
        /// stage-paid days, clamped at zero. It then offers to send the table through the
        /// calculation check.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // A focused data row is required, even though the selected rows are what get
            // processed.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("1469763", "1470478")) == DialogResult.Yes)
                {
                    // GetSelectedRows can include several rows, and each one is handled on its
                    // own.
                    int[] selRows = grid.ViewGrid.GetSelectedRows();
                    if (selRows.Length != 0)
                    {
                        foreach (int i in selRows)
                        {
                            // Worked example: remaining 5 and stage-paid 3 give 2, which is
                            // stored. Remaining 3 and stage-paid 5 give -2, so 0 is stored.
                            decimal remaining_day = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(i, "S_TIME_SABBATICAL_REMAINING_DAY"));
                            decimal stage_paid_day = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(i, "S_TIME_SABBATICAL_STAGE_PAID_DAY"));
                            decimal Total = decimal.Subtract(remaining_day, stage_paid_day);
                            if (Total > 0)
                            {
                                grid.ViewGrid.SetRowCellValue(i, "TIME_SABBATICAL_ADD", Total);
                            }
                            else
                            {
                                grid.ViewGrid.SetRowCellValue(i, "TIME_SABBATICAL_ADD", 0);
                            }
                        }
                        // Declining keeps the new values in the grid's table without sending them.
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("1474102", "1474137")) == DialogResult.Yes)
                        {
                            string serverMsg = string.Empty;
                            GARRERIAMain.WaitDialogShow("", "", Resource.ldProcessingData, Resource.ldProgress);
                            bool flagCheck = objDM.CheckSysFormCalculation(objDM.DataTable, ref serverMsg, true, true);
                            GARRERIAMain.WaitDialogHide();
                            if (serverMsg != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(serverMsg);
                                return;
                            }
                        }
                    }
                }
            }
            else GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("379841"));
        }

        /// <summary>
        /// Marks selected rows for payment. Each row with a non-zero "510355" value copies it to
        /// "1473837", adds it to "1473778" and sets "1473647" to 1.
        /// </summary>
        private void btnSabbaticalWorkDetail_Click(object sender, EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("1470683", "1470798")) == DialogResult.Yes)
                {
                    int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                    if (selectedRows.Length != 0)
                    {
                        foreach (int rowHandle in selectedRows)
                        {
                            // Rows whose "510355" value is zero are left unchanged.
                            decimal sabbaticalValue = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(rowHandle, "510355"));
                            if (sabbaticalValue != 0)
                            {
                                decimal sabbaticalTotal = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(rowHandle, "1473778"));
                                // Example: "510355" = 4 and "1473778" = 10 give "1473837" = 4 and
                                // "1473778" = 14.
                                grid.ViewGrid.SetRowCellValue(rowHandle, "1473837", sabbaticalValue);
                                grid.ViewGrid.SetRowCellValue(rowHandle, "1473778", decimal.Add(sabbaticalValue, sabbaticalTotal));
                                // Sets the marker column to 1 for each row processed.
                                grid.ViewGrid.SetRowCellValue(rowHandle, "1473647", 1);
                            }
                        }
                        // As in the other buttons, the grid edits stand, and saying yes only adds
                        // the server check.
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("1474102", "1474137")) == DialogResult.Yes)
                        {
                            string serverMsg = string.Empty;
                            GARRERIAMain.WaitDialogShow("", "", Resource.ldProcessingData, Resource.ldProgress);
                            bool flagCheck = objDM.CheckSysFormCalculation(objDM.DataTable, ref serverMsg, true, true);
                            GARRERIAMain.WaitDialogHide();
                            if (serverMsg != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(serverMsg);
                                return;
                            }
                        }
                    }
                }
            }
            else GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("379841"));
        }

        /// <summary>
        /// Reverses the marking for each selected row with a non-zero "1470364" value. The copy
        /// column is zeroed, and the value is moved from "1473778" to "1473647".
        /// </summary>
        private void btnUnAccept_Click(object sender, EventArgs e)
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("1470956", "1471090")) == DialogResult.Yes)
                {
                    int[] selRows = grid.ViewGrid.GetSelectedRows();
                    if (selRows.Length != 0)
                    {
                        foreach (int i in selRows)
                        {
                            // Rows whose "1470364" value is zero are skipped.
                            decimal time_sabbatical_add = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(i, "1470364"));
                            if (time_sabbatical_add != 0)
                            {
                                decimal sabbaticalTotal = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(i, "1473778"));
                                decimal sabbaticalMarked = Convert.ToDecimal(grid.ViewGrid.GetRowCellValue(i, "1473647"));
                                // Example: "1470364" = 4, "1473778" = 14 and "1473647" = 1 give
                                // "1473837" = 0, "1473778" = 10 and "1473647" = 5.
                                grid.ViewGrid.SetRowCellValue(i, "1473837", 0);
                                grid.ViewGrid.SetRowCellValue(i, "1473778", decimal.Subtract(sabbaticalTotal, time_sabbatical_add));
                                grid.ViewGrid.SetRowCellValue(i, "1473647", decimal.Add(sabbaticalMarked, time_sabbatical_add));
                            }
                        }
                        // The same optional server check as in btnAccept follows the edits.
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("1474102", "1474137")) == DialogResult.Yes)
                        {
                            string serverMsg = string.Empty;
                            GARRERIAMain.WaitDialogShow("", "", Resource.ldProcessingData, Resource.ldProgress);
                            bool flagCheck = objDM.CheckSysFormCalculation(objDM.DataTable, ref serverMsg, true, true);
                            GARRERIAMain.WaitDialogHide();
                            if (serverMsg != string.Empty)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(serverMsg);
                                return;
                            }
                        }
                    }
                }
            }
            else GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("379841"));
        }

        /// <summary>
        /// Runs the sabbatical calculation service for the current period after a permission check
        /// and a confirmation. It then shows either the server message or a success message.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckSecurity is expected to throw GARRERIAException when access is denied. That
                // exception is shown by the first catch below.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.DM_TIMESHEET_YEAR_SABBATICAL_V1, MIRORIAFunctionCollection.CRUD_DM_TIMESHEET_YEAR_SABBATICAL_V1, DataAction.EditAction, "");

                // Declining ends the handler before the wait dialog opens.
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("1474202", "1474249")) == DialogResult.Yes)
                {
                    GARRERIAMain.WaitDialogShow("", "", Resource.ldProcessingData, Resource.ldProgress);
                    string serverMsgSeniority=string.Empty;
                    // Same service call as the context menu's cmnuCalcSabbatical, but with an
                    // empty employee id instead of one.
                    bool flagCheckSeniority = Dm_Timesheet_Year_Sabbatical_New.CalcSabbaticalService(GARRERIAMain, curDayEnd, objDM.ParaSQL, objDM.DataSet, ref serverMsgSeniority, string.Empty, 0, false, "");
                    GARRERIAMain.WaitDialogHide();
                    // As in the menu path, only a failure with a non-empty message stops before
                    // the success message.
                    if (!flagCheckSeniority)
                    {
                        if (serverMsgSeniority != string.Empty)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(serverMsgSeniority);
                            return;
                        }
                    }
                    // The success text passed here is the fallback used when key 436875 has no
                    // translation.
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("436875", "Đã tiếp nhập dữ liệu thành công"));
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(exc.Message);
            }
            catch (Exception exc)
            {
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(exc.ToString());
            }
        }

        #endregion
        /// <summary>
        /// Lets the base handle the node change, then stores the node's OrgUnitID and PARENTID and
        /// resizes the row indicator to the new row count.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            {
                try
                {
                    // The fields are cleared first, so a failed read leaves them empty instead of
                    // holding the previous node's values.
                    orgunitid = string.Empty;
                    emlpoyeeid = string.Empty;
                    base.FocusedNodeChanged(node);
                    // Both values come from the DataRowView behind the node, using the relation
                    // field names set in the constructor.
                    orgunitid = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                    emlpoyeeid = ((DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                    // The indicator width depends on the digit count of RowCount, so it is
                    // recomputed after the grid refilters.
                    grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
                }
                catch (GARRERIAException exc)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(exc);
                }
            }
        }
        /// <summary>
        /// Adds an auto-filter row and a 50-pixel column header panel on top of the base grid
        /// layout.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            this.grid.ViewGrid.ColumnPanelRowHeight = 50;
        }

        /// <summary>
        /// Builds the org-unit tree from the DataSet's Dm_Orgunit table, keyed by OrgUnitID with
        /// PARENTID as parent, then binds it.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["Dm_Orgunit"], "OrgUnitID", "PARENTID");
            treeList.SetTextColumn(DataObject.GetFieldInfo("OrgUnitID"), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo("PARENTID"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("ORGUNITNAME"), false);
            treeList.BindData();
        }
        /// <summary>
        /// Attaches the context menu, restores the base layout, hides the New, Copy, Delete and
        /// SaveNew toolbar items, sets tooltips, and makes most grid columns read-only.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The menu is attached before base.LoadLayout runs, and SaveLayout later reads items
            // through grid.ContextMenuStrip.
            grid.ContextMenuStrip = contextMenuStrip_grid;
            ShowContextMenu = true;
            base.LoadLayout(ftsmain);
            // The toolbar changes come after base.LoadLayout, so they take effect over what the
            // base applied.
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // The tooltips use the same localized keys as the prompts in btnAdd and btnAccept.
            btnAdd.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("1469461", "1469595");
            btnAccept.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("1469763", "1469868");
            ShowContextMenu = true;
            // Runs after the base layout, so every bound column is already present.
            foreach (DevExpress.XtraGrid.Columns.GridColumn _c in grid.ViewGrid.Columns)
            {
                // Only columns whose field name starts with one of these four prefixes stay
                // editable, and Add_VBS refuses any other column.
                if (!_c.FieldName.StartsWith("383711") && !_c.FieldName.StartsWith("386004") && !_c.FieldName.StartsWith("42156") && !_c.FieldName.StartsWith("1470440"))
                {
                    _c.OptionsColumn.AllowEdit = false;
                }
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Everything else goes to the base
            // class.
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
        /// Designer setup for the buttons, the period combo and the grid context menu. All menu
        /// items are wired to ViewEmployee_Click, and cmnuAddValue's Name is set to "Add_VBS" to
        /// match its switch case. The combo's ComboChange goes to cboKeHoach_ComboChange. Captions
        /// that are numbers are used as given, and the form Name set here is the base to which the
        /// main constructor appends its suffix.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Timesheet_Year_Sabbatical_Tmp));
            this.btnUnAccept = new GARRERIAButton();
            this.btnSabbaticalWorkDetail = new GARRERIAButton();
            this.btnAccept = new GARRERIAButton();
            this.btnAdd = new GARRERIAButton();
            this.btnLoadData = new GARRERIAButton();
            this.cboYear = new GARRERIASingleComboCom();
            this.contextMenuStrip_grid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuCalcSabbatical = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewL_Leave = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewT_WorkTime = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuViewH_Seniority = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewV_Experience = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewHDCC_Contract = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewEmployeeProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuViewSabbatical = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnuAddValue = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip_grid.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(2, 77);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(2);
            this.groupGrid.Size = new System.Drawing.Size(617, 97);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(2, 77);
            this.groupBox.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox.Size = new System.Drawing.Size(617, 97);
            //
            // split
            //           
            this.split.Margin = new System.Windows.Forms.Padding(2);
            this.split.Size = new System.Drawing.Size(621, 180);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnUnAccept);
            this.groupTop.Controls.Add(this.btnSabbaticalWorkDetail);
            this.groupTop.Controls.Add(this.btnAccept);
            this.groupTop.Controls.Add(this.btnAdd);
            this.groupTop.Controls.Add(this.btnLoadData);
            this.groupTop.Controls.Add(this.cboYear);
            this.groupTop.Margin = new System.Windows.Forms.Padding(2);
            this.groupTop.Size = new System.Drawing.Size(621, 49);
            // 
            // btnUnAccept
            // 
            this.btnUnAccept.Appearance.Options.UseTextOptions = true;
            this.btnUnAccept.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnUnAccept.HelpText = "";
            this.btnUnAccept.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnUnAccept.ImageOptions.Image");
            this.btnUnAccept.Location = new System.Drawing.Point(423, 2);
            this.btnUnAccept.Margin = new System.Windows.Forms.Padding(4);
            this.btnUnAccept.Name = "btnUnAccept";
            this.btnUnAccept.Size = new System.Drawing.Size(137, 41);
            this.btnUnAccept.TabIndex = 102;
            this.btnUnAccept.Text = "Huỷ QC nghỉ bù";
            this.btnUnAccept.Click += new System.EventHandler(this.btnUnAccept_Click);
            // 
            // btnSabbaticalWorkDetail
            // 
            this.btnSabbaticalWorkDetail.Appearance.Options.UseTextOptions = true;
            this.btnSabbaticalWorkDetail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSabbaticalWorkDetail.HelpText = "";
            this.btnSabbaticalWorkDetail.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSabbaticalWorkDetail.ImageOptions.Image");
            this.btnSabbaticalWorkDetail.Location = new System.Drawing.Point(713, 2);
            this.btnSabbaticalWorkDetail.Margin = new System.Windows.Forms.Padding(4);
            this.btnSabbaticalWorkDetail.Name = "btnSabbaticalWorkDetail";
            this.btnSabbaticalWorkDetail.Size = new System.Drawing.Size(137, 41);
            this.btnSabbaticalWorkDetail.TabIndex = 102;
            this.btnSabbaticalWorkDetail.Text = "Đánh dấu tính tiền";
            this.btnSabbaticalWorkDetail.Click += new System.EventHandler(this.btnSabbaticalWorkDetail_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Appearance.Options.UseTextOptions = true;
            this.btnAccept.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAccept.HelpText = "";
            this.btnAccept.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnAccept.ImageOptions.Image");
            this.btnAccept.Location = new System.Drawing.Point(281, 2);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(4);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(137, 41);
            this.btnAccept.TabIndex = 102;
            this.btnAccept.Text = "Thiết lập QC nghỉ bù";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Options.UseTextOptions = true;
            this.btnAdd.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAdd.HelpText = "";
            this.btnAdd.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnAdd.ImageOptions.Image");
            this.btnAdd.Location = new System.Drawing.Point(136, 2);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(137, 41);
            this.btnAdd.TabIndex = 102;
            this.btnAdd.Text = "Cập nhật";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnLoadData
            // 
            this.btnLoadData.Appearance.Options.UseTextOptions = true;
            this.btnLoadData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLoadData.HelpText = "";
            this.btnLoadData.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnLoadData.ImageOptions.Image");
            this.btnLoadData.Location = new System.Drawing.Point(568, 2);
            this.btnLoadData.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(137, 41);
            this.btnLoadData.TabIndex = 102;
            this.btnLoadData.Text = "Tải lại dữ liệu";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // cboYear
            //
            this.cboYear.BackColor = System.Drawing.Color.Transparent;
            this.cboYear.HelpText = "";
            this.cboYear.LabelLength = 100;
            this.cboYear.LabelText = "1468040";
            this.cboYear.Location = new System.Drawing.Point(4, 4);
            this.cboYear.Margin = new System.Windows.Forms.Padding(4);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(250, 29);
            this.cboYear.TabIndex = 4;
            this.cboYear.Text = "1468040";
            this.cboYear.ComboChange += new ComboChangedEventHandler(this.cboKeHoach_ComboChange);
            // 
            // contextMenuStrip_grid
            // 
            this.contextMenuStrip_grid.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.contextMenuStrip_grid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuCalcSabbatical,
            this.cmnuViewL_Leave,
            this.cmnuViewT_WorkTime,
            this.toolStripSeparator1,
            this.cmnuViewH_Seniority,
            this.cmnuViewV_Experience,
            this.cmnuViewHDCC_Contract,
            this.cmnuViewEmployeeProfile,
            this.cmnuViewSabbatical,
            this.toolStripSeparator2,
            this.cmnuAddValue});
            this.contextMenuStrip_grid.Name = "contextMenuStrip_grid";
            this.contextMenuStrip_grid.Size = new System.Drawing.Size(217, 398);
            // 
            // cmnuCalcSabbatical
            // 
            this.cmnuCalcSabbatical.Image = ((System.Drawing.Image)(resources.GetObject("cmnuCalcSabbatical.Image")));
            this.cmnuCalcSabbatical.Name = "cmnuCalcSabbatical";
            this.cmnuCalcSabbatical.Size = new System.Drawing.Size(216, 26);
            this.cmnuCalcSabbatical.Text = "1474765";
            this.cmnuCalcSabbatical.Click += new System.EventHandler(this.ViewEmployee_Click);
            // 
            // cmnuViewL_Leave
            // 
            this.cmnuViewL_Leave.Image = ((System.Drawing.Image)(resources.GetObject("cmnuViewL_Leave.Image")));
            this.cmnuViewL_Leave.Name = "cmnuViewL_Leave";
            this.cmnuViewL_Leave.Size = new System.Drawing.Size(216, 26);
            this.cmnuViewL_Leave.Text = "Nhập Lịch nghỉ phép";
            this.cmnuViewL_Leave.Click += new System.EventHandler(this.ViewEmployee_Click);
            // 
            // cmnuViewT_WorkTime
            // 
            this.cmnuViewT_WorkTime.Image = ((System.Drawing.Image)(resources.GetObject("cmnuViewT_WorkTime.Image")));
            this.cmnuViewT_WorkTime.Name = "cmnuViewT_WorkTime";
            this.cmnuViewT_WorkTime.Size = new System.Drawing.Size(216, 26);
            this.cmnuViewT_WorkTime.Text = "Bảng chấm công";
            this.cmnuViewT_WorkTime.Click += new System.EventHandler(this.ViewEmployee_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(213, 6);
            // 
            // cmnuViewH_Seniority
            // 
            this.cmnuViewH_Seniority.Image = ((System.Drawing.Image)(resources.GetObject("cmnuViewH_Seniority.Image")));
            this.cmnuViewH_Seniority.Name = "cmnuViewH_Seniority";
            this.cmnuViewH_Seniority.Size = new System.Drawing.Size(216, 26);
            this.cmnuViewH_Seniority.Text = "390755";
            this.cmnuViewH_Seniority.Click += new System.EventHandler(this.ViewEmployee_Click);
            // 
            // cmnuViewV_Experience
            // 
            this.cmnuViewV_Experience.Image = ((System.Drawing.Image)(resources.GetObject("cmnuViewV_Experience.Image")));
            this.cmnuViewV_Experience.Name = "cmnuViewV_Experience";
            this.cmnuViewV_Experience.Size = new System.Drawing.Size(216, 26);
            this.cmnuViewV_Experience.Text = "Nhập vị trí làm việc";
            this.cmnuViewV_Experience.Click += new System.EventHandler(this.ViewEmployee_Click);
            // 
            // cmnuViewHDCC_Contract
            // 
            this.cmnuViewHDCC_Contract.Image = ((System.Drawing.Image)(resources.GetObject("cmnuViewHDCC_Contract.Image")));
            this.cmnuViewHDCC_Contract.Name = "cmnuViewHDCC_Contract";
            this.cmnuViewHDCC_Contract.Size = new System.Drawing.Size(216, 26);
            this.cmnuViewHDCC_Contract.Text = "390845";
            this.cmnuViewHDCC_Contract.Click += new System.EventHandler(this.ViewEmployee_Click);
            // 
            // cmnuViewEmployeeProfile
            // 
            this.cmnuViewEmployeeProfile.Image = ((System.Drawing.Image)(resources.GetObject("cmnuViewEmployeeProfile.Image")));
            this.cmnuViewEmployeeProfile.Name = "cmnuViewEmployeeProfile";
            this.cmnuViewEmployeeProfile.Size = new System.Drawing.Size(216, 26);
            this.cmnuViewEmployeeProfile.Text = "Nhân viên";
            this.cmnuViewEmployeeProfile.Click += new System.EventHandler(this.ViewEmployee_Click);
            // 
            // cmnuViewSabbatical
            // 
            this.cmnuViewSabbatical.Image = ((System.Drawing.Image)(resources.GetObject("cmnuViewSabbatical.Image")));
            this.cmnuViewSabbatical.Name = "cmnuViewSabbatical";
            this.cmnuViewSabbatical.Size = new System.Drawing.Size(216, 26);
            this.cmnuViewSabbatical.Text = "2411";
            this.cmnuViewSabbatical.Click += new System.EventHandler(this.ViewEmployee_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(213, 6);
            // 
            // cmnuAddValue
            // 
            this.cmnuAddValue.Image = ((System.Drawing.Image)(resources.GetObject("cmnuAddValue.Image")));
            this.cmnuAddValue.Name = "Add_VBS";
            this.cmnuAddValue.Size = new System.Drawing.Size(216, 26);
            this.cmnuAddValue.Text = "31353";
            this.cmnuAddValue.Click += new System.EventHandler(this.ViewEmployee_Click);
            // 
            // FrmDm_Timesheet_Year_Sabbatical_Tmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 229);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmDm_Timesheet_Year_Sabbatical_Tmp";
            this.Text = "1474930";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuStrip_grid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows recruitment requests for a date range in a grid and opens the edit, delete and print
 * dialogs for them. Construction runs a fixed sequence. LoadData builds the DataSet with the
 * request table and its lookup tables, LoadFields lists the columns, and BindGrid turns them into
 * grid columns tied to those lookups. LoadReportPeriod then sets the period combo and date pickers
 * to the current server month before the first Filter query. Filter re-reads the request table for
 * the range in dtpFrom and dtpTo; it runs again after a period change, a Search click, a refresh
 * from the edit dialog, a confirmed delete, and on activation when the system flag is set.
 * DataSet, DataTable and the two date pickers are the state these methods share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Hrm_Job;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.HRMUI.TimeKeeping;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>
    /// Listing form on top of FrmBase2Listing. The base supplies the grid, DataSet, DataTable,
    /// TableName, SqlQuery and FieldCollection that the overrides below fill in. It also calls the
    /// overrides when the user asks to open, add or delete a row.
    /// </summary>
    public class FrmHr_Recruitment_Request_New_Listing : FrmBase2Listing
    {
        /// <summary>
        /// Row from the request table whose primary key matched the key given to the last
        /// LoadTransaction call. It keeps its previous value when no row matches.
        /// </summary>
        private DataRow drUpdate;
        /// <summary>
        /// Designer container that Dispose releases. InitializeComponent does not put the controls
        /// below into it, so they are freed with the form's control tree instead.
        /// </summary>
        private IContainer components;
        private GARRERIADateCom dtpTo;
        private GARRERIADateCom dtpFrom;
        /// <summary>
        /// Holds ReportPeriod items. Choosing one copies its start and end into dtpFrom and dtpTo
        /// and re-queries.
        /// </summary>
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIAButton btnSearch;
        private GARRERIAButton btnAdd;
        /// <summary>
        /// Suffix for the form Name when tran_id is empty. It is set to empty before that check
        /// runs.
        /// </summary>
        string ID_manager = string.Empty;

        /// <summary>
        /// Builds only the designer controls. It loads no data, grid, layout or period, and it does
        /// not pass ftsmain on.
        /// </summary>
        public FrmHr_Recruitment_Request_New_Listing(GARRERIAMain ftsmain)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor, which takes a manager and passes it to the base. The steps after
        /// InitializeComponent must keep their order. BindGrid reads the lookup tables from
        /// LoadData and the field list from LoadFields. LoadReportPeriod must fill the date pickers
        /// before Filter reads them as query parameters.
        /// </summary>
        public FrmHr_Recruitment_Request_New_Listing(GARRERIAMain ftsmain, Hr_Recruitment_Request_New_Manager mHr_Recruitment_New_Manager, string tran_class, string tran_id, bool Dialog)
            : base(ftsmain, mHr_Recruitment_New_Manager, tran_class, tran_id, Dialog)
        {
            ID_manager = string.Empty;
            Tran_Id = tran_id;
            string a = Tran_Id;

            InitializeComponent();

            // TableName must be set before LoadData, because the main query and the DataSet table
            // name are both formatted from it.
            TableName = Hr_Recruitment_Request_New.TABLE_NAME;
            // This runs after InitializeComponent, because the designer assigns Name and would
            // overwrite the change. Example: with tran_id X, the Name becomes the upper-case form
            // name with "LISTING" replaced by "LISTING.X".
            if (!string.IsNullOrEmpty(tran_id))
            {
                Name = Name.ToUpper().Replace("LISTING", "LISTING" + "." + tran_id);
            }
            else if (!string.IsNullOrEmpty(ID_manager))
            {
                Name = Name.ToUpper().Replace("LISTING", "LISTING" + "." + ID_manager);
            }

            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            LayoutItems();

            // The default range comes from the server clock, not the local PC clock. The end is
            // the first of next month minus one day, so any day in a 30-day month gives day 1 to
            // day 30, and any day of February in a leap year gives day 1 to day 29.
            DateTime dtServer = Functions.GetDateTimeServer(GARRERIAMain);
            DateTime dtmStart = new DateTime(dtServer.Year, dtServer.Month, 1);
            DateTime dtmEnd;
            dtmEnd = dtmStart.AddMonths(1);
            dtmEnd = dtmEnd.AddDays(-1);

            LoadReportPeriod(dtmStart, dtmEnd);

            Filter();
        }

        /// <summary>
        /// Variant opened in FindMode.FIND with no manager. It runs the same load, bind and
        /// default-month sequence as the main constructor, so a change to that sequence must be
        /// made in both.
        /// </summary>
        public FrmHr_Recruitment_Request_New_Listing(GARRERIAMain ftsmain, string tran_class, string tran_id, bool Dialog)
            : base(ftsmain, null, tran_class, tran_id, Dialog, FindMode.FIND)
        {
            Tran_Id = tran_id;
            string a = Tran_Id;

            InitializeComponent();

            TableName = Hr_Recruitment_Request_New.TABLE_NAME;
            if (!string.IsNullOrEmpty(tran_id))
            {
                Name = Name.ToUpper().Replace("LISTING", "LISTING" + "." + tran_id);
            }
            else if (!string.IsNullOrEmpty(ID_manager))
            {
                Name = Name.ToUpper().Replace("LISTING", "LISTING" + "." + ID_manager);
            }

            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            LayoutItems();

            DateTime dtServer = Functions.GetDateTimeServer(GARRERIAMain);
            DateTime dtmStart = new DateTime(dtServer.Year, dtServer.Month, 1);
            DateTime dtmEnd;
            dtmEnd = dtmStart.AddMonths(1);
            dtmEnd = dtmEnd.AddDays(-1);

            LoadReportPeriod(dtmStart, dtmEnd);

            Filter();
        }

        /// <summary>
        /// Rebuilds the DataSet from scratch. It first loads the request rows into a table named
        /// TableName, then adds each lookup table only when no table of that name is already in the
        /// DataSet. BindGrid and Filter look these tables up by name, so the names used here must
        /// match theirs.
        /// </summary>
        public override void LoadData()
        {
            DataSet = new DataSet();
            // The query is formatted twice. The first pass inserts the table name. The second
            // inserts the public marker and the public ID list that the ID manager returns for
            // this table and the user's organization.
            SqlQuery = string.Format(Hr_Recruitment_Request_New.Report_SELECT_ALL_WITH_ADD_FIELD, TableName);
            SqlQuery = string.Format(SqlQuery, GARRERIAConstant.GARRERIAPublicChar.In, GARRERIAMain.IdManager.GetPublicIDManager(TableName, GARRERIAMain.UserInfo.OrganizationID));

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            // DataTable is the grid's main table and is the one Filter clears and reloads.
            DataTable = DataSet.Tables[TableName];

            if (DataSet.Tables.IndexOf(Dm_Dictionary.TRAN_STATUS) < 0)
            {
                // A copy is added because DataSet.Tables.Add throws when a table already belongs
                // to another DataSet. This also keeps whatever LoadStatus2 returns untouched by
                // this form.
                DataTable dt = Job_Tran_Status.LoadStatus2(GARRERIAMain).Copy();
                DataSet.Tables.Add(dt);
            }
            if (DataSet.Tables.IndexOf(Hr_Employee.TABLENAME) < 0)
            {
                // The returned table is not added here. BindGrid still finds the table by name in
                // DataSet, which only works if LoadLocalizedTable, given the DataSet, puts it
                // there itself. The same holds for the organization, position, reason and
                // labor-type branches below.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Employee.TABLENAME, Hr_Employee.ALL_HR_EMPLOYEE_INFO_WITH_ND_KEYLK, Hr_Employee.Keylk);
            }
            if (DataSet.Tables.IndexOf(Hr_Recruitment_Request_New.ORG_REF) < 0)
            {
                // Organization reference rows for the request type, limited to the user's
                // organizations, which PopulateString joins into one string for the query.
                string sqlQuery = string.Format(Hr_Recruitment_Request_New.REF_SELECT_BY_TABLENAME_APPLY_ORGANIZATION, Dm_Job_Tran.REC_REQUEST_ORG, Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, Hr_Recruitment_Request_New.ORG_REF);
                DataSet.Tables.Add(dt);
            }
            if (DataSet.Tables.IndexOf(Hr_Recruitment_Request_New.CA_ORG_REF) < 0)
            {
                // Same reference source as ORG_REF, but with the type-based query and no filter on
                // the user's organizations.
                string sqlQuery = string.Format(Hr_Recruitment_Request_New.REF_SELECT_BY_TABLENAME_WITH_TYPE, Dm_Job_Tran.REC_REQUEST_ORG);
                System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbCommand, Hr_Recruitment_Request_New.CA_ORG_REF);
                DataSet.Tables.Add(dt);
            }
            if (DataSet.Tables.IndexOf(Dm_Organization.TABLE_NAME) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Organization.TABLE_NAME, Dm_Organization.REF_SELECTALL, Dm_Organization.PR_ORGANIZATION_ID);
            }
            if (DataSet.Tables.IndexOf(Dm_Position.ORG_REF) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Position.ORG_REF, Dm_Position.REF_SELECTALL_ACTIVE, Dm_Position.PR_POSITION_ID);
            }
            if (DataSet.Tables.IndexOf(Dm_Dictionary.RESEON) < 0)
            {
                // Reason codes and labor types both come from the dictionary table, told apart by
                // dictionary type. BindGrid shows REFERENCE_VALUE and stores PR_DICTIONARY_ID for
                // each.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Dictionary.RESEON, Dm_Dictionary.REF_SELECTALL_ACTIVE_BY_TYPE, LibDictionaryType.Hr_Recruitment_Request_ResonCode);
            }
            if (DataSet.Tables.IndexOf(Dm_Dictionary.LABORTYPE) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Dm_Dictionary.LABORTYPE, Dm_Dictionary.REF_SELECTALL_ACTIVE_BY_TYPE, LibDictionaryType.HR_EMPLOYEE_LABORTYPE);
            }
        }

        /// <summary>
        /// Turns on multi-row selection after the base layout is applied. btnAdd_Click relies on it
        /// to collect several selected requests for printing.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
        }

        /// <summary>
        /// Fills the period combo and selects the period whose start and end both equal the given
        /// dates. Index 0 is the default and the search starts at 1. DateTime.Equals compares
        /// ticks, so a period only matches if its times are midnight, like the constructor's dates.
        /// If nothing matches, index 0 stays selected.
        /// </summary>
        private void LoadReportPeriod(DateTime dtmStart, DateTime dtmEnd)
        {
            // Load Kỳ báo cáo
            ArrayList al = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            cboPeriod.Set(al);
            cboPeriod.ComboBox.SelectedIndex = 0;

            int i = 1;
            while (i < cboPeriod.ComboBox.Properties.Items.Count)
            {
                ReportPeriod rp = (ReportPeriod)cboPeriod.ComboBox.Properties.Items[i];
                if (rp.DayStart.Equals(dtmStart))
                {
                    if (rp.DayEnd.Equals(dtmEnd))
                    {
                        cboPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
                i += 1;
            }

            // The pickers are set from the arguments after the combo selection, so the caller's
            // range is the one Filter uses even when the selected period differs.
            dtpFrom.DateTime.EditValue = dtmStart;
            dtpTo.DateTime.EditValue = dtmEnd;
        }

        /// <summary>
        /// Reloads the grid for the dates in dtpFrom and dtpTo. Only GARRERIAException is handled
        /// here, and any other exception reaches the caller.
        /// </summary>
        public override void Filter()
        {
            try
            {
                // Clearing first keeps rows from the previous date range out of the table the grid
                // is bound to, since the reload goes into the same named table.
                this.DataTable.Clear();
                string s = GARRERIAConstant.SQLCommand.EMPTY_SQL;
                // The base filter string for TableName and an empty SQL block go into the first
                // pass. The second pass puts GARRERIAPublicChar.In into any placeholder the first
                // pass left.
                SqlQuery = string.Format(Dm_Candidate.Report_Request_SELECT_ALL_BY_JOIN, TableName, this.GetFilterString(TableName), s);
                SqlQuery = string.Format(SqlQuery, GARRERIAConstant.GARRERIAPublicChar.In);
                var dbd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
                // Both bounds are sent as DbType.Date, so any time part is dropped. An empty
                // picker whose EditValue is null becomes DateTime.MinValue through
                // Convert.ToDateTime.
                GARRERIAMain.DbMain.AddInParameter(dbd, "REQUEST_FROM", DbType.Date, Convert.ToDateTime(dtpFrom.DateTime.EditValue));
                GARRERIAMain.DbMain.AddInParameter(dbd, "REQUEST_TO", DbType.Date, Convert.ToDateTime(dtpTo.DateTime.EditValue));
                GARRERIAMain.DbMain.LoadDataSet(dbd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // Recomputes the grid footer summaries for the reloaded rows.
                grid.ViewGrid.UpdateSummary();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again never duplicates entries.
            // BindGrid fetches each column's FieldInfo from this list by name, so a column bound
            // there needs an entry here first.
            FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.TRAN_ID, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.TRAN_DT, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.STATUS, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.CREATE_DT, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.APPROVE_DT, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.DISAPPROVE_DT, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.TERMINATE_DT, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.TERMINATE_USER_NM, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.CREATE_USER_NM, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.OWNER_EMP_ID, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.PR_ORGANIZATION_ID, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.PR_POSITION_ID, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.QOUTA, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.EXPECTED_DT, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.REC_REQUEST_REASON_CD, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.REC_REQUEST_REASON_DESC, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.FR_YEAR_EXPERIENCE, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.TO_YEAR_EXPERIENCE, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.JOB_MAP, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.JOB_DESCRIPTION, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.WORK_PLACE, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.FEMALE, DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.AGE_FR, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.AGE_TO, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.DEGREE, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.JOB_DUTIES, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.ABILITY_SKILLS, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.BENEFIT_SALARY, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.REMARKS, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.IS_EMERGENCY, DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.IS_INCLUDE_DEFICENCY, DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.IS_EXISTING_BEYOND_SCOPE, DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.JOB_DESCRIPTION_RECEIVER_PRE_OR_STAT, DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.TOTAL_COUNT_0, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.GEQUAL, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.SHOP, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.EXPECTED_COME_DT, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.RECEIVER_EMP_ID, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.EXPECTED_DT_PROB_BEGIN, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.EXPECTED_ROLE_EFF_BEGIN, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.PR_POS_CATEGORY, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.LABORTYPE, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.WORKING_HOUR_FR, DbType.AnsiString, true));                         // WORKING_HOUR_FR
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.WORKING_HOUR_TO, DbType.AnsiString, true));                              // WORKING_HOUR_TO
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.FEMALE_OPTION, DbType.Boolean, true));                              //FEMALE_OPTION
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.CA_WORKING, DbType.Boolean, true));                              //CA_WORKING
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.OLDS_VALUE, DbType.Decimal, true));                              //OLDS_VALUE
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.ROW_CREATED_DT, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.ROW_CREATED_BY, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.ROW_LAST_MODIFIED_DT, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.ROW_LAST_MODIFIED_BY, DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Recruitment_Request_New.EDIT_ID, DbType.AnsiString, true));
        }

        /// <summary>
        /// Creates the grid over DataSet and DataTable, then sets a column editor for each field.
        /// Combo columns map stored IDs to display text through the lookup tables LoadData put in
        /// DataSet. BindData runs last so every column is set up before rows are bound.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(DataSet, DataTable, TableName);

            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.TRAN_ID));                      // TRAN_ID
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.TRAN_DT), false, true);         // TRAN_DT
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.STATUS));                       // STATUS    
            this.grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.CREATE_DT));                    // CREATE_DT
            this.grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.APPROVE_DT));                   // APPROVE_DT
            this.grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.DISAPPROVE_DT));                // DISAPPROVE_DT
            this.grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.TERMINATE_DT));                 // TERMINATE_DT
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.TERMINATE_USER_NM));            // TERMINATE_USER_NM
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.CREATE_USER_NM));               // CREATE_USER_NM
            // Owner and receiver columns store the employee Keylk and show NAME_DESC_KEYLK from
            // the employee lookup. The receiver column also passes NameOnly and true.
            this.grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.OWNER_EMP_ID), base.DataSet.Tables[Hr_Employee.TABLENAME], Hr_Employee.NAME_DESC_KEYLK, Hr_Employee.Keylk);                                     // OWNER_EMP_ID
            this.grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.RECEIVER_EMP_ID), base.DataSet.Tables[Hr_Employee.TABLENAME], Hr_Employee.NAME_DESC_KEYLK, Hr_Employee.Keylk, ComboComType.NameOnly, true);      // RECEIVER_EMP_ID
            // Organization and position columns store the primary-key ID and show the display
            // member from the organization and position lookups.
            this.grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.PR_ORGANIZATION_ID), base.DataSet.Tables[Dm_Organization.TABLE_NAME], Dm_Position.DISPLAY_MEMBER, Dm_Organization.PR_ORGANIZATION_ID, ComboComType.NameOnly, true); // PR_ORGANIZATION_ID
            this.grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.PR_POSITION_ID), base.DataSet.Tables[Dm_Position.ORG_REF], Dm_Position.DISPLAY_MEMBER2, Dm_Position.PR_POSITION_ID, ComboComType.NameOnly, true);   // PR_POSITION_ID
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.QOUTA));                        // QOUTA
            this.grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.EXPECTED_DT));                  // EXPECTED_DT
            this.grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.REC_REQUEST_REASON_CD), base.DataSet.Tables[Dm_Dictionary.RESEON], Dm_Dictionary.REFERENCE_VALUE, Dm_Dictionary.PR_DICTIONARY_ID); // REC_REQUEST_REASON_CD
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.REC_REQUEST_REASON_DESC));      // REC_REQUEST_REASON_DESC
            this.grid.SetNumberColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.FR_YEAR_EXPERIENCE));         // FR_YEAR_EXPERIENCE
            this.grid.SetNumberColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.TO_YEAR_EXPERIENCE));         // TO_YEAR_EXPERIENCE
            this.grid.SetNumberColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.TOTAL_COUNT_0));              // TOTAL_COUNT_0
            this.grid.SetNumberColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.GEQUAL));                     // GEQUAL
            this.grid.SetNumberColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.SHOP));                       // SHOP
            this.grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.EXPECTED_COME_DT));             // EXPECTED_COME_DT
            this.grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.JOB_MAP));                     // JOB_MAP
            this.grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.JOB_DESCRIPTION));             // JOB_DESCRIPTION
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.WORK_PLACE));                   // WORK_PLACE
            this.grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.FEMALE));                      // FEMALE
            this.grid.SetNumberColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.AGE_FR));                     // AGE_FR
            this.grid.SetNumberColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.AGE_TO));                     // AGE_TO
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.DEGREE));                       // DEGREE
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.JOB_DUTIES));                   // JOB_DUTIES
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.ABILITY_SKILLS));               // ABILITY_SKILLS
            this.grid.SetNumberColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.BENEFIT_SALARY));             // BENEFIT_SALARY
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.WORKING_HOUR_FR));              // WORKING_HOUR_FR
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.WORKING_HOUR_TO));              // WORKING_HOUR_TO
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.REMARKS));                      // REMARKS
            this.grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.IS_EMERGENCY));                // IS_EMERGENCY
            this.grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.IS_INCLUDE_DEFICENCY));        // IS_INCLUDE_DEFICENCY
            this.grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.IS_EXISTING_BEYOND_SCOPE));    // IS_EXISTING_BEYOND_SCOPE
            this.grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.EXPECTED_DT_PROB_BEGIN));       // EXPECTED_DT_PROB_BEGIN
            this.grid.SetDateColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.EXPECTED_ROLE_EFF_BEGIN));      // EXPECTED_ROLE_EFF_BEGIN
            this.grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.LABORTYPE), base.DataSet.Tables[Dm_Dictionary.LABORTYPE], Dm_Dictionary.REFERENCE_VALUE, Dm_Dictionary.PR_DICTIONARY_ID); // LABORTYPE
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.ROW_CREATED_DT), false, true); // ROW_CREATED_DT
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.ROW_CREATED_BY));               // ROW_CREATED_BY
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.ROW_LAST_MODIFIED_DT), false, true); // ROW_LAST_MODIFIED_DT
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.ROW_LAST_MODIFIED_BY));         // ROW_LAST_MODIFIED_BY
            this.grid.SetTextColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.EDIT_ID));                      // EDIT_ID

            // Position category is set after the audit columns. It reads the table named
            // Dm_Position.GROUP_REF from DataSet, storing PR_POSITION_ID and showing
            // DISPLAY_MEMBER2.
            this.grid.SetComboMultiColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.PR_POS_CATEGORY), base.DataSet.Tables[Dm_Position.GROUP_REF], Dm_Position.DISPLAY_MEMBER2, Dm_Position.PR_POSITION_ID, ComboComType.NameOnly, true);                // PR_POS_CATEGORY
            this.grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.FEMALE_OPTION));               // FEMALE_OPTION
            this.grid.SetCheckColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.CA_WORKING));                  // CA_WORKING
            this.grid.SetNumberColumn(this.GetFieldInfo(Hr_Recruitment_Request_New.OLDS_VALUE));                 // OLDS_VALUE
            this.grid.BindData();
        }

        /// <summary>
        /// Opens the edit dialog for one request. Matching compares key and each row's primary key
        /// as strings, and the first match is kept in drUpdate. The dialog receives key cast to
        /// Guid, so key must be a boxed Guid or the cast throws before the dialog opens.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            foreach (DataRow row in DataSet.Tables[Hr_Recruitment_Request_New.TABLE_NAME].Rows)
            {
                if (key.ToString() == row[Hr_Recruitment_Request_New.PR_RECRUITMENT_REQUEST_NEW_ID].ToString())
                {
                    drUpdate = row;
                    break;
                }
            }
            FrmHr_Recruitment_Request_New_EditDetail frm = new FrmHr_Recruitment_Request_New_EditDetail(GARRERIAMain, base.Tran_Id, (Guid)key);
            // A save in the dialog raises RefreshList, which frm_RefreshList turns into a base
            // refresh plus a new query.
            frm.RefreshList += new RefreshListHandler(frm_RefreshList);
            // Clearing MdiParent keeps the dialog a top-level form, which ShowDialog requires.
            // UpdateInfo loads the record before the modal loop starts.
            frm.MdiParent = null;
            frm.UpdateInfo();
            DialogResult rs = frm.ShowDialog();
        }

        /// <summary>
        /// Opens the edit dialog on a blank record for the current transaction id. An empty Tran_Id
        /// opens nothing.
        /// </summary>
        public override void NewTransaction()
        {
            if (Tran_Id != string.Empty)
            {
                FrmHr_Recruitment_Request_New_EditDetail frm = new FrmHr_Recruitment_Request_New_EditDetail(GARRERIAMain, Tran_Id);
                frm.RefreshList += new RefreshListHandler(frm_RefreshList);
                frm.MdiParent = null;
                frm.NewRecord();
                DialogResult rs = frm.ShowDialog();
            }
        }


        /// <summary>
        /// Runs when the edit dialog raises RefreshList. It passes the event data to the base
        /// RefreshList, then re-runs Filter so the grid shows the saved values. Unlike the button
        /// handlers, it routes every exception type to the exception manager instead of letting
        /// non-GARRERIA ones reach the caller.
        /// </summary>
        void frm_RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
                Filter();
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
        /// Each time the form gets focus while the ACTIVATE_FLAG system variable is true, the grid
        /// is re-queried so changes made in other windows appear. The variable is cast straight to
        /// bool.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            if ((bool)GARRERIAMain.SystemVars[Constants.ACTIVATE_FLAG])
            {
                Filter();
            }
        }

        /// <summary>
        /// Deletes one request after a Yes answer. A fresh manager loads the record by key, and
        /// DeleteData runs only if the table at ObjectList[1] holds rows, so a key that loads
        /// nothing deletes nothing. The manager is disposed afterwards, and the grid is re-queried
        /// in both cases.
        /// </summary>
        public override void DeleteTransaction(string tranid, object key)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(GARRERIAMessage.DELETE_QUESTION)) == DialogResult.Yes)
            {
                Hr_Recruitment_Request_New_Manager mHr_Recruitment_New_Manager = new Hr_Recruitment_Request_New_Manager(GARRERIAMain, tranid);
                mHr_Recruitment_New_Manager.LoadRecordWithPrkey(key);
                if (mHr_Recruitment_New_Manager.ObjectList[1].DataTable.Rows.Count > 0)
                {
                    mHr_Recruitment_New_Manager.DeleteData();
                    this.Filter();
                }
                mHr_Recruitment_New_Manager.Dispose();
                mHr_Recruitment_New_Manager = null;
                Filter();
            }
        }

        /// <summary>
        /// Returns the editor form type for a dictionary table by passing its name to
        /// GetTypeDic.GetTypeEditList.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Handler for the period combo's ComboChange. It copies the chosen ReportPeriod's start
        /// and end into the pickers and re-queries. SelectedItem is cast directly, so every item in
        /// the combo must be a ReportPeriod, as LoadReportPeriod supplies.
        /// </summary>
        private void cboVersion_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod rp = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;

                dtpFrom.DateTime.EditValue = rp.DayStart;
                dtpTo.DateTime.EditValue = rp.DayEnd;
                Filter();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Re-runs the query with whatever dates are typed in the pickers, which need not match a
        /// period in the combo.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Print button handler. It only acts when a data row has focus; DevExpress gives negative
        /// handles to group rows and to no focus. Each selected data row adds SQL_SEPARATE_CHAR +
        /// its trimmed TRAN_ID + SQL_ENDBLOCK_CHAR to one string. Two rows with ids A and B give
        /// separator, A, end mark, separator, B, end mark.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string pr_recruitment_request_new_id = "";
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                int[] selectedRows = this.grid.ViewGrid.GetSelectedRows();
                for (int j = 0; j < this.grid.ViewGrid.SelectedRowsCount; j++)
                {
                    // Selected group rows have negative handles and are skipped, so a selection
                    // made only of group rows collects nothing.
                    if (selectedRows[j] >= 0)
                    {
                        pr_recruitment_request_new_id = pr_recruitment_request_new_id + GARRERIAConstant.SQLCommand.SQL_SEPARATE_CHAR + this.grid.ViewGrid.GetDataRow(selectedRows[j])[Hr_Recruitment_Request_New.TRAN_ID].ToString().Trim() + GARRERIAConstant.SQLCommand.SQL_ENDBLOCK_CHAR;
                    }
                }
                if (!string.IsNullOrEmpty(pr_recruitment_request_new_id))
                {
                    FrmHr_Recruitment_Request_New_Print frm = new FrmHr_Recruitment_Request_New_Print(GARRERIAMain, "", pr_recruitment_request_new_id);
                    DialogResult rs = frm.ShowDialog();

                }
                else
                {
                    // Fallback when no data row was collected. The focused row's TRAN_ID is passed
                    // without the separator and end characters.
                    pr_recruitment_request_new_id = this.grid.ViewGrid.GetFocusedRowCellValue(Hr_Recruitment_Request_New.TRAN_ID).ToString();

                    FrmHr_Recruitment_Request_New_Print frm = new FrmHr_Recruitment_Request_New_Print(GARRERIAMain, "", pr_recruitment_request_new_id);
                    DialogResult rs = frm.ShowDialog();
                }


            }
        }

        /// <summary>
        /// Standard designer disposal. The components container is released only on explicit
        /// disposal, and then the base form disposes its own resources.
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
        /// Designer-generated setup. It creates the period combo, the two date pickers and the
        /// Search and Print buttons, places them in groupControl, and sizes the inherited panels.
        /// It also connects ComboChange to cboVersion_ComboChange and the two Click handlers, and
        /// sets Name, which the constructors then extend. Every constructor calls it before any
        /// other member touches these controls.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Recruitment_Request_New_Listing));
            this.cboPeriod = new GARRERIASingleComboCom();
            this.dtpFrom = new GARRERIADateCom();
            this.dtpTo = new GARRERIADateCom();
            this.btnSearch = new GARRERIAButton();
            this.btnAdd = new GARRERIAButton();
            ((ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((ISupportInitialize)(this.groupBottom)).BeginInit();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Controls.Add(this.btnAdd);
            this.groupControl.Controls.Add(this.btnSearch);
            this.groupControl.Controls.Add(this.dtpTo);
            this.groupControl.Controls.Add(this.dtpFrom);
            this.groupControl.Controls.Add(this.cboPeriod);
            this.groupControl.Margin = new Padding(4, 4, 4, 4);
            this.groupControl.Size = new Size(1184, 72);
            // 
            // toolbar
            // 
            this.toolbar.Margin = new Padding(4, 4, 4, 4);
            this.toolbar.Size = new Size(1184, 34);
            // 
            // groupGrid
            // 
            this.groupGrid.Margin = new Padding(4, 4, 4, 4);
            this.groupGrid.Size = new Size(1184, 480);
            // 
            // palMain
            // 
            this.palMain.Margin = new Padding(4, 4, 4, 4);
            this.palMain.Size = new Size(1184, 620);
            // 
            // palFill
            // 
            this.palFill.Margin = new Padding(4, 4, 4, 4);
            this.palFill.Size = new Size(1184, 552);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new Point(0, 586);
            this.groupBottom.Margin = new Padding(4, 4, 4, 4);
            this.groupBottom.Size = new Size(1184, 34);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new Padding(4, 4, 4, 4);
            this.groupBox.Size = new Size(1184, 552);
            // 
            // palLeft
            // 
            this.palLeft.Margin = new Padding(4, 4, 4, 4);
            this.palLeft.Size = new Size(0, 552);
            // 
            // cboPeriod
            // 
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = 100;
            this.cboPeriod.LabelText = "Period";
            this.cboPeriod.Location = new Point(12, 30);
            this.cboPeriod.Margin = new Padding(4, 4, 4, 4);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new Size(300, 24);
            this.cboPeriod.TabIndex = 0;
            this.cboPeriod.Text = "Period";
            this.cboPeriod.ComboChange += new ComboChangedEventHandler(this.cboVersion_ComboChange);
            // 
            // dtpFrom
            // 
            this.dtpFrom.DisableBackColor = Color.WhiteSmoke;
            this.dtpFrom.HelpText = "";
            this.dtpFrom.IsChanged = false;
            this.dtpFrom.LabelLength = 80;
            this.dtpFrom.LabelText = "From date";
            this.dtpFrom.Location = new Point(330, 30);
            this.dtpFrom.Margin = new Padding(4, 4, 4, 4);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(220, 24);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.Text = "From date";
            // 
            // dtpTo
            // 
            this.dtpTo.DisableBackColor = Color.WhiteSmoke;
            this.dtpTo.HelpText = "";
            this.dtpTo.IsChanged = false;
            this.dtpTo.LabelLength = 80;
            this.dtpTo.LabelText = "To date";
            this.dtpTo.Location = new Point(568, 30);
            this.dtpTo.Margin = new Padding(4, 4, 4, 4);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(220, 24);
            this.dtpTo.TabIndex = 2;
            this.dtpTo.Text = "To date";
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.Options.UseTextOptions = true;
            this.btnSearch.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnSearch.HelpText = "";
            this.btnSearch.ImageOptions.Image = ((Image)(resources.GetObject("btnSearch.ImageOptions.Image")));
            this.btnSearch.Location = new Point(806, 28);
            this.btnSearch.Margin = new Padding(4, 4, 4, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(100, 28);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.HelpText = "";
            this.btnAdd.ImageOptions.Image = ((Image)(resources.GetObject("btnAdd.ImageOptions.Image")));
            this.btnAdd.Location = new Point(914, 28);
            this.btnAdd.Margin = new Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(32, 28);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.ToolTip = "Print";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // FrmHr_Recruitment_Request_New_Listing
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1184, 620);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Recruitment_Request_New_Listing";
            this.Text = "FrmHr_Recruitment_Request_New_Listing";
            ((ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((ISupportInitialize)(this.groupBottom)).EndInit();
            ((ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

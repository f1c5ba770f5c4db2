/*
 * Shows a filterable grid of asset rotation records from As_Rotation_Assets. The rows can be
 * narrowed by an optional status transaction id, an optional asset number and a from/to date
 * range. The constructor loads an initial data set plus the lookup tables the grid needs, builds
 * the field list and binds the grid, then seeds the date range with a default cycle. Filter
 * rebuilds the SQL from the current Tran_Id, _Assets_No and date editors, then clears and reloads
 * the shared DataSet. It runs from the Show button, after edit dialogs raise RefreshList, after
 * deletes, and on start-up or activation when the Filter_Work_Listing system setting is true. Edit
 * and new actions open FrmAs_Rotation_Assets_Status_EditDetail as a modal dialog wired back to
 * this form's RefreshList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using System.ComponentModel;
using DevExpress.XtraEditors;

using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Properties;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// Listing form over the As_Rotation_Assets table. The base FrmBase2Listing supplies grid,
    /// DataSet, DataTable, TableName, SqlQuery and Tran_Id, and calls the overridden LoadData,
    /// Filter, BindGrid and transaction methods.
    /// </summary>
    public class FrmAs_Rotation_Assets_Status_Listing : FrmBase2Listing
    {
        #region variable
        private IContainer components = null;

        #endregion

        #region Variable
        /// <summary>
        /// Holds ReportPeriod items. Picking one copies its start and end dates into the two date
        /// editors below.
        /// </summary>
        private GARRERIASingleComboCom cboReportPeriod;
        private GARRERIAButton cmdShow;
        private GARRERIADateCom garreriaDate_end;
        private GARRERIADateCom garreriaDate_begin;
        private string _Organization_Id = string.Empty;
        /// <summary>
        /// Optional asset-number filter taken from the constructor. Empty or whitespace-only means
        /// Filter adds no asset-number condition.
        /// </summary>
        private string _Assets_No = string.Empty;
        /// <summary>
        /// Row of Tables[0] whose first column matched the key in the last LoadTransaction call. It
        /// stays null until a match is found and keeps its old value when none is.
        /// </summary>
        private DataRow drGridFocus = null;

        #endregion

        #region  Constructor

        /// <summary>
        /// Assets_No defaults to an empty string, which lists every asset number within the other
        /// filters.
        /// </summary>
        public FrmAs_Rotation_Assets_Status_Listing(GARRERIA.Base.Systems.GARRERIAMain ftsmain
                                                 , As_Rotation_Assets_Status_Manager mAs_Rotation_Assets_Status_Manager
                                                 , string tran_class
                                                 , string tran_id
                                                 , bool Dialog
                                                 , string Assets_No="") : base(ftsmain, mAs_Rotation_Assets_Status_Manager, tran_class, tran_id, Dialog)
        {
            // Filter and NewTransaction test this value: an empty Tran_Id drops the status-id
            // condition and disables creating new records.
            Tran_Id = tran_id;
            _Assets_No = Assets_No;

            //
            // Required for Windows Form Designer support
            //
            
            InitializeComponent();
            // TableName must be set before LoadData, which uses it for the query, the IdManager
            // call and the DataSet table name.
            TableName = "As_Rotation_Assets";

            #region Thiết lập tiêu đề cho màn hình Listing
            if (!string.IsNullOrEmpty(tran_id))
            {
                
                // Name here is still the designer value, so the first format argument is
                // "AS_ROTATION_ASSETS_STATUS", followed by the table name and tran_id.
                this.Name = string.Format(GARRERIAResourceManager.GetString("M_SM_LIST_FACTORY"), Name.ToUpper(), "As_Rotation_Assets", tran_id);
            }
            else if (!string.IsNullOrEmpty(_Organization_Id))
            {

                this.Name = string.Format(GARRERIAResourceManager.GetString("M_SM_LIST_FACTORY"), Name.ToUpper(), "As_Rotation_Assets", _Organization_Id);

            }
            #endregion            
            // The order matters. LoadData fills DataSet and its lookup tables, and LoadFields
            // fills FieldCollection. BindGrid reads both through DataSet.Tables[...] and
            // GetFieldInfo.
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            LayoutItems();
            // The default range runs from the 25th of the server's current month to one month plus
            // four days later. For example, a server date of 10 March gives 25 March to 29 April
            // (25 April plus 4 days).
            var dDateTimeNow = Functions.GetDateTimeServer(GARRERIAMain);
            DateTime dDateBegin = new DateTime(dDateTimeNow.Year, dDateTimeNow.Month, 25);
            DateTime dDateEnd = dDateBegin.AddMonths(1).AddDays(4);
            SetDefaultSalaryCycle(dDateBegin, dDateEnd);

            // Filter reads the date editors, so it can only run after SetDefaultSalaryCycle has
            // filled them. Convert.ToBoolean on a missing (null) setting gives false, which skips
            // the initial load.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars["Filter_Work_Listing"]))
            {
                Filter();
            }


        }

        #endregion
        /// <summary>
        /// Fills the report-period combo, selects the period whose start and end dates equal the
        /// given dates, and then writes those dates into the editors.
        /// </summary>
        private void SetDefaultSalaryCycle(DateTime dFromDateSalary, DateTime dToDateSalary)
        {
            // The periods come from ReportPeriod.LoadReportPeriod; IsAutoCreateReportPeriod is
            // passed through as the isAutoCreate option.
            ArrayList periodFromHr = ReportPeriod.LoadReportPeriod(GARRERIAMain, isAutoCreate: IsAutoCreateReportPeriod);
            cboReportPeriod.Set(periodFromHr);
            // Index 0 is the fallback selection when no period's dates match the requested range.
            cboReportPeriod.ComboBox.SelectedIndex = 0;
            // A linear scan over the combo items, stopping at the first period whose dates both
            // match.
            for (int i = 0; i < cboReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod item = (ReportPeriod)cboReportPeriod.ComboBox.Properties.Items[i];
                // Only the date parts are compared, so a time of day on either side does not
                // prevent a match.
                if (item.DayStart.Date == dFromDateSalary.Date)
                {
                    if(item.DayEnd.Date == dToDateSalary.Date)
                    {
                        cboReportPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }


            // The editors always end up holding the requested dates, whichever period is selected
            // in the combo.
            garreriaDate_begin.DateTime.EditValue = dFromDateSalary;
            garreriaDate_end.DateTime.EditValue = dToDateSalary;
        }

        #region  Datatable and Datacolumns methods

        /// <summary>
        /// Creates a fresh DataSet with As_Rotation_Assets as its first table, then adds the lookup
        /// tables. Filter later clears this table and reloads it with the real criteria.
        /// </summary>
        public override void LoadData()
        {
            DataSet = new DataSet();

            SqlQuery = GARRERIAMain.SecurityManager.CheckUserEditSql("select * From As_Rotation_Assets");

            // The condition is appended as text after the security-adjusted query, and its value
            // is supplied only through the @ID parameter.
            SqlQuery += " Where As_Rotation_Assets_Status_ID = @ID";

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
            // The @ID value comes from IdManager.NextID for this table and the user's organization
            // ID.
            GARRERIAMain.DbMain.AddInParameter(command, "@ID", DbType.String, GARRERIAMain.IdManager.NextID(TableName, GARRERIAMain.UserInfo.OrganizationID));

            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            // DataTable points at the loaded table. BindGrid and Filter both rely on it being
            // DataSet.Tables[TableName].
            DataTable = DataSet.Tables[TableName];

            SolveRelationWithContainer();
        }

        public override void Filter()
        {
            // Clearing first keeps rows from the previous filter out of the grid, because
            // LoadDataSet below fills the same table.
            DataTable.Clear();
            SqlQuery = GARRERIAMain.SecurityManager.CheckUserEditSql("select * from As_Rotation_Assets");

            // When there is no transaction id, the status-id condition is left out, and any
            // asset-number condition below starts its own clause.
            if (Tran_Id != string.Empty)
            {
                SqlQuery = GARRERIAMain.SecurityManager.RebuildSqlString(SqlQuery, " where As_Rotation_Assets_Status_Id = @Tran_Id");
            }

            #region Re-Built sql string
            if (!string.IsNullOrEmpty(_Assets_No.Trim()))
            {

                // The check is case-sensitive and only looks for lowercase "where", the form used
                // by the status-id condition above.
                if (SqlQuery.Contains("where"))
                {
                    SqlQuery = GARRERIAMain.SecurityManager.RebuildSqlString(SqlQuery, "AND As_Rotation_Assets_No = @Assets_No");
                }
                else
                {
                    SqlQuery = GARRERIAMain.SecurityManager.RebuildSqlString(SqlQuery, "WHERE As_Rotation_Assets_No = @Assets_No");
                }
            }
            // Both date bounds are added on every call and are inclusive at each end.
            SqlQuery = GARRERIAMain.SecurityManager.RebuildSqlString(SqlQuery, "AND As_Rotation_Assets_Date >= @from_date");
            SqlQuery = GARRERIAMain.SecurityManager.RebuildSqlString(SqlQuery, "AND As_Rotation_Assets_Date <= @to_date");

            #endregion

            DbCommand Command = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);

            #region Add in Parameter
            // Parameters are added under the same tests that added their placeholders, so every
            // @name in the SQL has exactly one matching parameter.
            if (Tran_Id != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(Command, "@Tran_Id", DbType.String, Tran_Id);
            }
            if (!string.IsNullOrEmpty(_Assets_No.Trim()))
            {
                GARRERIAMain.DbMain.AddInParameter(Command, "@Assets_No", DbType.String, _Assets_No);
            }
            // Convert.ToDateTime turns a null EditValue into DateTime.MinValue, which makes that
            // bound open-ended in practice.
            GARRERIAMain.DbMain.AddInParameter(Command, "@from_date", DbType.DateTime, Convert.ToDateTime(garreriaDate_begin.DateTime.EditValue));
            GARRERIAMain.DbMain.AddInParameter(Command, "@to_date", DbType.DateTime, Convert.ToDateTime(garreriaDate_end.DateTime.EditValue));

            #endregion

            // This fills the existing As_Rotation_Assets table in DataSet, so the grid bound to it
            // in BindGrid shows the new rows.
            GARRERIAMain.DbMain.LoadDataSet(Command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Re-checks the lookup tables. They are only loaded when missing, so repeated filters
            // do not reload them.
            SolveRelationWithContainer();
            // Recomputes grid footer summaries for the new row set.
            grid.ViewGrid.UpdateSummary();
        }
              
        /// <summary>
        /// Adds the lookup tables the grid's combo columns read by name: organizations, employees,
        /// rotations and assets.
        /// </summary>
        private void SolveRelationWithContainer()
        {
            // IndexOf returns -1 for a missing table. Index 0 is always the main
            // As_Rotation_Assets table loaded first, so "< 1" here means the lookup table is
            // absent.
            if (DataSet.Tables.IndexOf("HR_Organization_ASM") < 1)
            {
                // Loaded into DataSet under this name. BindGrid reads it through
                // DataSet.Tables["HR_Organization_ASM"] for the receiver organization column.
                DataTable dtTabelMaster = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Organization_ASM", "organization_id", "organization_id");
            }
            if (DataSet.Tables.IndexOf("HR_Employee_ASM") < 1)
            {
                // The employee lookup used by every employee-id and employee-name combo column in
                // BindGrid.
                DataTable dtTabelMaster =GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Employee_ASM", "organization_id", "organization_id");
            }

            // BindGrid looks this table up as "Hr_Organization". That works because
            // DataTableCollection ignores case when only one table name matches.
            if (DataSet.Tables.IndexOf("HR_Organization") < 1)
            {
                // A copy is added because a DataTable can belong to only one DataSet. Adding the
                // shared GARRERIAMain table itself would throw.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (DataSet.Tables.IndexOf("As_Rotation") < 1)
            {
                DataTable dtTabeContainer = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "As_Rotation", "organization_id", "organization_id");
            }

            if (DataSet.Tables.IndexOf("Dic_Asset") < 1)
            {
                DataTable dtTabelDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dic_Asset", "organization_id", "organization_id");
            }
        }
        #endregion


        #region Field pattern method
        /// <summary>
        /// Builds FieldCollection, the source of every GetFieldInfo call in BindGrid. A column
        /// bound there must be listed here first.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();



            // The first fifteen entries, up to organization_id, pass true as a fourth argument;
            // the remaining entries use the three-argument call.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "as_rotation_assets_status_id"
                                                    , DbType.String
                                                    , true));



            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "status_id"
                                                    , DbType.String
                                                    , true));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    ,"as_rotation_assets_status_code"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "as_rotation_assets_status_name"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "as_rotation_assets_id"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "as_rotation_assets_no"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                        , "as_rotation_assets_date"
                                                        , DbType.DateTime
                                                        , true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "as_rotation_assets_description"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "org_assets_code"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "org_assets_name"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "request_type_assets_id"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "rotation_type_id"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "status_assets_id"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "return_date"
                                                    , DbType.DateTime
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "organization_id"
                                                    , DbType.String
                                                    , true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "employee_from_id"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "employee_from_code"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "employee_from_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "employee_to_id"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "employee_to_code"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "employee_to_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "check_by"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "check_by_code"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "check_by_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "check_date"
                                                    , DbType.DateTime));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "approved_by"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "approved_by_code"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "approved_by_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "approved_date"
                                                    , DbType.DateTime));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "receiver_employee_id"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "receiver_employee_code"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "receiver_employee_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "receiver_employee_org_id"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "receiver_employee_org_code"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                   , "receiver_employee_org_name"
                                                   , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "request_by"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "request_by_code"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "request_by_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "request_date"
                                                    , DbType.DateTime));

            // Quantity is the only Int32 field; the grid shows it through SetNumberColumn.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "quantity"
                                                    , DbType.Int32));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "receiver_by"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "receiver_by_code"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "receiver_by_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "date_of_personnel_transfer"
                                                    , DbType.DateTime));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "organization_from_id"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "organization_from_code"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "organization_from_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "organization_to_id"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "organization_to_code"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "organization_to_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "assets_barcode"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "created_by"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "created_by_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "created_date"
                                                    , DbType.DateTime));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "modified_by"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "modified_by_name"
                                                    , DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName
                                                    , "modified_date"
                                                    , DbType.DateTime));
        }

        #endregion

        #region gridControl methods

        /// <summary>
        /// Defines how each field is shown: plain text, a date with the resource time formats, a
        /// number, or a multi-column combo that shows a name for a stored key. The combos read the
        /// lookup tables loaded by SolveRelationWithContainer.
        /// </summary>
        public override void BindGrid()
        {

            grid.CreateGrid(DataSet, DataTable, this.TableName);

            grid.SetTextColumn                      (GetFieldInfo("as_rotation_assets_status_id"  )    , true, true);

            // Status values come from Job_Tran_Status.LoadStatusASM, not from a DataSet table.
            grid.SetComboMultiColumn                (GetFieldInfo("status_id")      , Job_Tran_Status.LoadStatusASM(GARRERIAMain));

            grid.SetTextColumn                      (GetFieldInfo("as_rotation_assets_status_code"  )    , true, true);

            grid.SetTextColumn                      (GetFieldInfo("as_rotation_assets_status_name")      , true, true);

            // The rotation, request-type and asset-status combos take their lists from static
            // methods on the manager and Rotation_Type classes.
            grid.SetComboMultiColumn                 (GetFieldInfo("as_rotation_assets_id")              , As_Rotation_Assets_Status_Manager.Get_Tran_Rotation_Assets(GARRERIAMain));

            grid.SetTextColumn                      (GetFieldInfo("as_rotation_assets_no")              , true, true);

            grid.SetDateColumn                      (GetFieldInfo("as_rotation_assets_date"), GARRERIAResourceManager.GetString("HR_SA_FR_TIME_FORMAT"), GARRERIAResourceManager.GetString("HR_SA_DP_TIME_FORMAT"));

            grid.SetTextColumn                      (GetFieldInfo("as_rotation_assets_description")      , true, true);
            grid.SetTextColumn                      (GetFieldInfo("org_assets_code")                     , true, true);

            grid.SetTextColumn                      (GetFieldInfo("org_assets_name")                     , true, true);

            grid.SetComboMultiColumn                (GetFieldInfo("request_type_assets_id")              , As_Rotation_Assets_Status_Manager.Get_Request_Type_Assets(GARRERIAMain));

            grid.SetComboMultiColumn                (GetFieldInfo("rotation_type_id")                    , Rotation_Type.Get_Rotation_Type_Assets(GARRERIAMain));

            grid.SetComboMultiColumn                (GetFieldInfo("status_assets_id")                    , As_Rotation_Assets_Status_Manager.Get_Status_Assets(GARRERIAMain));

            grid.SetDateColumn                      (GetFieldInfo("return_date"),GARRERIAResourceManager.GetString("HR_SA_FR_TIME_FORMAT"), GARRERIAResourceManager.GetString("HR_SA_DP_TIME_FORMAT"));

            // The organization id is shown as organization_name, looked up in the copied
            // organization table.
            grid.SetComboMultiColumn                 (GetFieldInfo("organization_id")                    , DataSet.Tables["Hr_Organization"], "organization_id", "organization_name", ComboComType.NameOnly, true);

            // Employee id columns are keyed by employee_id in HR_Employee_ASM and display
            // employee_name.
            grid.SetComboMultiColumn                (GetFieldInfo("employee_from_id"), DataSet.Tables["HR_Employee_ASM"], "employee_id", "employee_name", ComboComType.NameOnly, true);

            grid.SetTextColumn                      (GetFieldInfo("employee_from_code")                , true, true);

            grid.SetTextColumn                      (GetFieldInfo("employee_from_name")                , true, true);

            grid.SetComboMultiColumn                (GetFieldInfo("employee_to_id"), DataSet.Tables["HR_Employee_ASM"], "employee_id", "employee_name", ComboComType.NameOnly, true);

            grid.SetTextColumn                      (GetFieldInfo("employee_to_code")                  , true, true);

            grid.SetTextColumn                      (GetFieldInfo("employee_to_name")                  , true, true);

            grid.SetComboMultiColumn                (GetFieldInfo("check_by"), DataSet.Tables["HR_Employee_ASM"], "employee_id", "employee_name", ComboComType.NameOnly, true);

            // The *_name combo columns are keyed by employee_name in HR_Employee_ASM rather than
            // by employee_id.
            grid.SetComboMultiColumn                (GetFieldInfo("check_by_name"), DataSet.Tables["HR_Employee_ASM"], "employee_name", "employee_code", ComboComType.NameOnly, true);

            grid.SetDateColumn                      (GetFieldInfo("check_date"), GARRERIAResourceManager.GetString("HR_SA_FR_TIME_FORMAT"), GARRERIAResourceManager.GetString("HR_SA_DP_TIME_FORMAT"));

            grid.SetComboMultiColumn                (GetFieldInfo("approved_by"), DataSet.Tables["HR_Employee_ASM"], "employee_id", "employee_name", ComboComType.NameOnly, true);

            grid.SetComboMultiColumn                (GetFieldInfo("approved_by_name"), DataSet.Tables["HR_Employee_ASM"], "employee_name", "employee_code", ComboComType.NameOnly, true);

            grid.SetDateColumn                      (GetFieldInfo("approved_date"), GARRERIAResourceManager.GetString("HR_SA_FR_TIME_FORMAT"), GARRERIAResourceManager.GetString("HR_SA_DP_TIME_FORMAT"));

            grid.SetComboMultiColumn                (GetFieldInfo("receiver_employee_id"), DataSet.Tables["HR_Employee_ASM"], "employee_id", "employee_name", ComboComType.NameOnly, true);

            grid.SetTextColumn                      (GetFieldInfo("receiver_employee_code")            , true, true);

            grid.SetTextColumn                      (GetFieldInfo("receiver_employee_name")            , true, true);

            // The receiver organization name column is keyed by organization_id from
            // HR_Organization_ASM.
            grid.SetComboMultiColumn                (GetFieldInfo("receiver_employee_org_name"), DataSet.Tables["HR_Organization_ASM"], "organization_id", "organization_name", ComboComType.NameOnly, true);

            grid.SetComboMultiColumn                (GetFieldInfo("request_by"), DataSet.Tables["HR_Employee_ASM"], "employee_id", "employee_name", ComboComType.NameOnly, true);

            grid.SetComboMultiColumn                (GetFieldInfo("request_by_name"), DataSet.Tables["HR_Employee_ASM"], "employee_name", "employee_code", ComboComType.NameOnly, true);

            grid.SetDateColumn                      (GetFieldInfo("request_date"), GARRERIAResourceManager.GetString("HR_SA_FR_TIME_FORMAT"), GARRERIAResourceManager.GetString("HR_SA_DP_TIME_FORMAT"));

            grid.SetNumberColumn                    (GetFieldInfo("quantity"), 0);

            grid.SetComboMultiColumn                (GetFieldInfo("receiver_by"), DataSet.Tables["HR_Employee_ASM"], "employee_id", "employee_name", ComboComType.NameOnly, true);

            grid.SetComboMultiColumn                (GetFieldInfo("receiver_by_name"), DataSet.Tables["HR_Employee_ASM"], "employee_name", "employee_code", ComboComType.NameOnly, true);

            grid.SetDateColumn                      (GetFieldInfo("date_of_personnel_transfer"), GARRERIAResourceManager.GetString("HR_SA_FR_TIME_FORMAT"), GARRERIAResourceManager.GetString("HR_SA_DP_TIME_FORMAT"));

            grid.SetComboMultiColumn                (GetFieldInfo("organization_from_id"), DataSet.Tables["Hr_Organization"], "organization_id", "organization_name", ComboComType.NameOnly, true);

            grid.SetTextColumn                      (GetFieldInfo("organization_from_code")            , true, true);

            grid.SetTextColumn                      (GetFieldInfo("organization_from_name")            , true, true);

            grid.SetComboMultiColumn                (GetFieldInfo("organization_to_id"), DataSet.Tables["Hr_Organization"], "organization_id", "organization_name", ComboComType.NameOnly, true);

            grid.SetTextColumn                      (GetFieldInfo("organization_to_code")            , true, true);

            grid.SetTextColumn                      (GetFieldInfo("organization_to_name")            , true, true);

            grid.SetNumberColumn                    (GetFieldInfo("assets_barcode"));

            grid.SetTextColumn                      (GetFieldInfo("created_by_name")            , true, true);


            grid.SetDateColumn                      (GetFieldInfo("created_date"), GARRERIAResourceManager.GetString("HR_SA_FR_TIME_FORMAT"), GARRERIAResourceManager.GetString("HR_SA_DP_TIME_FORMAT"));

            grid.SetTextColumn                      (GetFieldInfo("modified_by_name")            , true, true);

            grid.SetDateColumn                      (GetFieldInfo("modified_date"), GARRERIAResourceManager.GetString("HR_SA_FR_TIME_FORMAT"), GARRERIAResourceManager.GetString("HR_SA_DP_TIME_FORMAT"));

            // Called after all columns are configured, so the grid shows the data with these
            // column settings.
            grid.BindData();
        }

        #endregion
        
        #region gridView events
        /// <summary>
        /// Opens the edit dialog for the record whose key is given, after remembering the matching
        /// row of the main table in drGridFocus.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
           FrmAs_Rotation_Assets_Status_EditDetail frm;

            // Tables[0] is the As_Rotation_Assets table, and its first column is compared with the
            // key as text.
            foreach (DataRow dr in DataSet.Tables[0].Rows)
            {
                if (key.ToString() == dr[0].ToString())
                {
                    drGridFocus = dr;
                    break;
                }
            }
            // The key is unboxed as a Guid, so a key of any other type throws InvalidCastException
            // here.
            frm = new FrmAs_Rotation_Assets_Status_EditDetail(GARRERIAMain, Tran_Id, (Guid)key);
            // Subscribing before ShowDialog lets the dialog trigger RefreshList, which reloads
            // this grid while the dialog is open or when it saves.
            frm.RefreshList += new RefreshListHandler(RefreshList);
            frm.MdiParent = null;
            frm.UpdateInfo();
            // Modal: this call returns only after the edit dialog closes.
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens a blank edit dialog for a new record. Nothing happens when Tran_Id is empty.
        /// </summary>
        public override void NewTransaction()
        {
            if (Tran_Id != string.Empty)
            {
                FrmAs_Rotation_Assets_Status_EditDetail frm = new FrmAs_Rotation_Assets_Status_EditDetail(GARRERIAMain, Tran_Id);
                frm.RefreshList += new RefreshListHandler(RefreshList);
                frm.MdiParent = null;
                frm.NewRecord();
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Handler for the edit dialog's RefreshList event. It runs the base refresh and then
        /// Filter, and passes any failure to ExceptionManager so the dialog's save path is not
        /// interrupted.
        /// </summary>
        private void RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                base.RefreshList(e);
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
        /// Reloads the grid every time the form is activated, but only while the
        /// Filter_Work_Listing setting is true.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            if (Convert.ToBoolean(GARRERIAMain.SystemVars["Filter_Work_Listing"]))
            {
                Filter();
            }
        }

        /// <summary>
        /// After a Yes confirmation, loads the record by its primary key through a new manager for
        /// tranid and deletes it only if a row was found.
        /// </summary>
        public override void DeleteTransaction(string tranid, object key)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("M_SHR_SA_FR_DELETE_WORK_INFO")) == DialogResult.Yes)
            {
                As_Rotation_Assets_Status_Manager work = new As_Rotation_Assets_Status_Manager(GARRERIAMain, tranid);
                work.LoadRecordWithPrkey(key);
                // Only the first object in ObjectList is checked; an empty result means the key
                // matched nothing and nothing is deleted.
                if (work.ObjectList[0].DataTable.Rows.Count > 0)
                {
                    work.DeleteData();
                    this.Filter();
                }

                // The manager is disposed whether or not a row was deleted.
                work.Dispose();
                work = null;
                // Runs whenever the user confirmed, so the grid is reloaded even when the key
                // matched no record.
                this.Filter();
            }
        }
        #endregion
        #region dictionary menu methods

        /// <summary>
        /// Resolves the dictionary edit form type for a table name through GetTypeHRMDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #endregion

        #region Event

        /// <summary>
        /// Chức năng: filter dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdShow_Click(object sender, EventArgs e)
        {
            // Reruns Filter with whatever dates are in the editors. Any exception is passed to
            // ExceptionManager instead of leaving the click handler.
            try
            {
                Filter();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Copies the chosen period's dates into the editors. It does not call Filter, so the grid
        /// changes only when Show is pressed or the form is reactivated with filtering on.
        /// </summary>
        private void cboReportPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // A null SelectedItem makes the next line throw NullReferenceException, which the
                // catch below does not handle.
                ReportPeriod repPeriods = (ReportPeriod)cboReportPeriod.ComboBox.SelectedItem;
                // gan ngay thang cua combo
                garreriaDate_begin.DateTime.EditValue = repPeriods.DayStart;
                garreriaDate_end.DateTime.EditValue = repPeriods.DayEnd;

            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here. Other exceptions leave the handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region InitializeComponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called from Dispose() rather
            // than the finalizer.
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
        /// Designer layout: places the period combo, the two date editors and the Show button in
        /// groupControl, and wires ComboChange and Click. It also sets Name, which the constructor
        /// reads afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAs_Rotation_Assets_Status_Listing));
            this.cboReportPeriod = new GARRERIASingleComboCom();
            this.garreriaDate_begin = new GARRERIADateCom();
            this.garreriaDate_end = new GARRERIADateCom();
            this.cmdShow = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl.Controls.Add(this.cmdShow);
            this.groupControl.Controls.Add(this.garreriaDate_end);
            this.groupControl.Controls.Add(this.garreriaDate_begin);
            this.groupControl.Controls.Add(this.cboReportPeriod);
            this.groupControl.Size = new System.Drawing.Size(1542, 36);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1542, 28);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(1393, 801);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(1108, 807);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(2, 68);
            this.palFill.Size = new System.Drawing.Size(1104, 737);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(2, 554);
            this.groupBottom.Size = new System.Drawing.Size(1104, 251);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(1112, 811);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(804, 807);
            // 
            // cboReportPeriod
            // 
            this.cboReportPeriod.HelpText = "";
            this.cboReportPeriod.LabelText = "Chọn kỳ báo cáo";
            this.cboReportPeriod.Location = new System.Drawing.Point(3, 6);
            this.cboReportPeriod.Name = "cboReportPeriod";
            this.cboReportPeriod.Size = new System.Drawing.Size(200, 23);
            this.cboReportPeriod.TabIndex = 0;
            this.cboReportPeriod.Text = "Chọn kỳ báo cáo";
            this.cboReportPeriod.ComboChange += new ComboChangedEventHandler(this.cboReportPeriod_ComboChange);
            // 
            // garreriaDate_begin
            // 
            this.garreriaDate_begin.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDate_begin.HelpText = "";
            this.garreriaDate_begin.IsChanged = true;
            this.garreriaDate_begin.LabelText = "Từ ngày";
            this.garreriaDate_begin.Location = new System.Drawing.Point(286, 6);
            this.garreriaDate_begin.Name = "garreriaDate_begin";
            this.garreriaDate_begin.Size = new System.Drawing.Size(200, 23);
            this.garreriaDate_begin.TabIndex = 1;
            this.garreriaDate_begin.Text = "Từ ngày";
            // 
            // garreriaDate_end
            // 
            this.garreriaDate_end.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreriaDate_end.HelpText = "";
            this.garreriaDate_end.IsChanged = true;
            this.garreriaDate_end.LabelText = "Đến ngày";
            this.garreriaDate_end.Location = new System.Drawing.Point(611, 6);
            this.garreriaDate_end.Name = "garreriaDate_end";
            this.garreriaDate_end.Size = new System.Drawing.Size(200, 23);
            this.garreriaDate_end.TabIndex = 2;
            this.garreriaDate_end.Text = "Đến ngày";
            // 
            // cmdShow
            // 
            this.cmdShow.Appearance.Options.UseTextOptions = true;
            this.cmdShow.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdShow.HelpText = "";
            this.cmdShow.Image = (System.Drawing.Image)resources.GetObject("cmdShow.Image");
            this.cmdShow.Location = new System.Drawing.Point(936, 6);
            this.cmdShow.Name = "cmdShow";
            this.cmdShow.Size = new System.Drawing.Size(22, 23);
            this.cmdShow.TabIndex = 3;
            this.cmdShow.Text = "Filter";
            this.cmdShow.Click += new System.EventHandler(this.cmdShow_Click);
            // 
            // FrmAs_Rotation_Assets_Status_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1542, 937);
            this.Name = "As_Rotation_Assets_Status";
            this.Text = "As_Rotation_Assets_Status";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}

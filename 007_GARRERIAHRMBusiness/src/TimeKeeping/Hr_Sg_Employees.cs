/*
 * Loads an employee list for time keeping into a shared DataSet, along with lookup tables for
 * employees, workplaces, contracts, organizations and a stored-procedure result. The constructor
 * shapes the table from Hr_Sg_Effective_Register_Data and loads the lookups. LoadData then
 * refreshes the lookups and reloads the table with a query picked by three public flags. In the
 * isLoadWHEmpty mode it also appends new rows copied from TB_SP_GET_TIME_KEEPING. Start_day and
 * End_day feed both the stored procedure and the queries, so they must be set before LoadData or
 * RefreshDm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Dynamic;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Sg_Employees : ObjectBase
    {
        #region Constructors

        public Hr_Sg_Employees(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_sg_employees")
        {
            // The caller cannot set Start_day and End_day before this runs, so the stored
            // procedure loaded through LoadOtherDm here gets default DateTime values; RefreshDm
            // reloads it later with the real range.
            LoadEmptyData();
            LoadFields();
        }
        #endregion

        #region Properties
        /// <summary>
        /// LoadData checks these flags in the order isLoadDefaul, isLoadWHEmpty, isLoadNewEff, and
        /// the first true one picks the query; if none is set, no query text is built.
        /// </summary>
        public bool isLoadDefaul;
        public bool isLoadWHEmpty;
        public bool isLoadNewEff;

        /// <summary>
        /// Start of the date range, passed as START_DAY to the stored procedure and as the
        /// Start_day command parameter, and used as the lower bound on created_date in the default
        /// query.
        /// </summary>
        private DateTime _start_day;
        public DateTime Start_day
        {
            get
            {
                return _start_day;
            }
            set
            {
                _start_day = value;
            }
        }

        /// <summary>
        /// End of the date range, with the same uses as Start_day; the default query's created_date
        /// check includes this day as the upper bound.
        /// </summary>
        private DateTime _end_day;
        public DateTime End_day
        {
            get
            {
                return _end_day;
            }
            set
            {
                _end_day = value;
            }
        }
        #endregion

        #region Methods

        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again does not add the
            // fields twice.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "workplace_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "address", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tel", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "emp_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "full_name_vn", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "birthday", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_card", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_card_date", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id_card_place", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tabcode", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "workplace", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "workplace_code", DbType.String, true));

            ExcludedFieldList = "deleted";//danh sách các cột không hiển thị, ngăn cách nhau bởi dấu phẩy.
        }

        #region Datamanger

        /// <summary>
        /// Each lookup is loaded only when no table of that name is in DataSet yet, so repeated
        /// calls add nothing; RefreshDm is what reloads HR_Employee and TB_SP_GET_TIME_KEEPING.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("HR_Employee") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Employee", "GARRERIA_HRM_HR_EMPLOYEE_CU", "");

            if (DataSet.Tables.IndexOf("PR_Workplace_Exp") < 0)
            {
                string strfilter = "";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_Workplace_Exp", "GARRERIA_PRO_PR_WORKPLACE_CU", "", strfilter);
            }

            #region Report Datamanager

            if (DataSet.Tables.IndexOf("HR_Contract") < 0)
            {
                string strfilter = "";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HR_Contract", "GARRERIA_HRM_HR_CONTRACT_CU", "", strfilter);
                // Setting a primary key on ID lets callers use Rows.Find by contract ID; a
                // duplicate ID in the loaded rows would make this assignment throw.
                DataTable ds = DataSet.Tables["HR_Contract"];
                DataColumn[] keys = new DataColumn[1];
                keys[0] = DataSet.Tables["HR_Contract"].Columns["ID"];
                ds.PrimaryKey = keys;
            }

            if (DataSet.Tables.IndexOf("EM_ORGANIZATION_LEVEL") < 0)
            {
                // Both organization filters are joined with AND; in the second one,
                // PR_ORGANIZATION_ID is renamed to Organization_id for this table.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "EM_ORGANIZATION_LEVEL", "GARRERIA_SRS_EM_ORGANIZATION_LEVEL_CU", GetOrganizationFilter() + " AND " + GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "Organization_id") + " ");
            }

            if (DataSet.Tables.IndexOf("PR_Organization_Exp") < 0)
            {
                // This copies the shared table so that changes here do not touch GARRERIAMain's
                // instance.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            #endregion

            //Load cấu trúc store
            if (DataSet.Tables.IndexOf("TB_SP_GET_TIME_KEEPING") < 0)
            {
                // The command is created from the procedure name and then switched to
                // StoredProcedure, so the name runs as a procedure; strWorkplace_ID receives the
                // organization filter text itself.
                DbCommand dbCommandStored = GARRERIAMain.DbMain.GetSqlStringCommand("TB_SP_GET_TIME_KEEPING");
                dbCommandStored.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(dbCommandStored, "START_DAY", DbType.Date, Start_day);
                GARRERIAMain.DbMain.AddInParameter(dbCommandStored, "END_DAY", DbType.Date, End_day);
                GARRERIAMain.DbMain.AddInParameter(dbCommandStored, "strWorkplace_ID", DbType.String, GetPrOrganizationFilter());

                GARRERIAMain.DbMain.LoadDataSet(dbCommandStored, DataSet, "TB_SP_GET_TIME_KEEPING");
            }
        }

        /// <summary>
        /// Only EM_ORGANIZATION_LEVEL and PR_Organization_Exp are handled here; any other name
        /// returns at once.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            if (tablename != "EM_ORGANIZATION_LEVEL" && tablename != "PR_Organization_Exp")
                return;
            if (tablename == "EM_ORGANIZATION_LEVEL")
            {
                if (DataSet.Tables.IndexOf("EM_ORGANIZATION_LEVEL") < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "EM_ORGANIZATION_LEVEL", "GARRERIA_SRS_EM_ORGANIZATION_LEVEL_CU", GetOrganizationFilter() + " AND " + GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "Organization_id") + " ");
            }
            else if (tablename == "PR_Organization_Exp")
            {
                // For a multi-organization setup where the user has no organization, the
                // organization IN clause is added and the method returns early; other users fall
                // through to the plain filter.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    if (GARRERIAMain.UserInfo.OrganizationID == Guid.Empty)
                    {
                        string strWhere = " AND PR_WORKPLACE.ORGANIZATION_ID IN " + GetOrganizationFilter();
                        // The filter starts with 1=2, which is false for every row, so with AND
                        // after it the command returns no rows and only the table's columns are
                        // loaded.
                        string strfilter = " 1=2 " + strWhere;
                        GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_Organization_Exp", "GARRERIA_PRO_PR_ORGANIZATION_CU", "", strfilter);
                        return;
                    }
                }
                string strfilterPro = " 1=2 ";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_Organization_Exp", "GARRERIA_PRO_PR_ORGANIZATION_CU", "", strfilterPro);
            }
        }

        /// <summary>
        /// Only tables already in DataSet are reloaded; a missing table is skipped, not created.
        /// Each table is cleared first so the reload does not append to the old rows.
        /// </summary>
        public override void RefreshDm()
        {
            if (DataSet.Tables["HR_Employee"] != null)
            {
                DataSet.Tables["HR_Employee"].Clear();
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_Employee", "GARRERIA_HRM_HR_EMPLOYEE_CU", "");
            }

            if (DataSet.Tables["TB_SP_GET_TIME_KEEPING"] != null)
            {
                DataSet.Tables["TB_SP_GET_TIME_KEEPING"].Clear();
                // Same stored-procedure call as in LoadOtherDm, run here with the current
                // Start_day and End_day.
                DbCommand dbCommandStored = GARRERIAMain.DbMain.GetSqlStringCommand("TB_SP_GET_TIME_KEEPING");
                dbCommandStored.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(dbCommandStored, "START_DAY", DbType.Date, Start_day);
                GARRERIAMain.DbMain.AddInParameter(dbCommandStored, "END_DAY", DbType.Date, End_day);
                GARRERIAMain.DbMain.AddInParameter(dbCommandStored, "strWorkplace_ID", DbType.String, GetPrOrganizationFilter());

                GARRERIAMain.DbMain.LoadDataSet(dbCommandStored, DataSet, "TB_SP_GET_TIME_KEEPING");
            }

        }

        #endregion

        public override void LoadData()
        {
            try
            {
                string strSql = string.Empty;

                // The refresh runs first so that TB_SP_GET_TIME_KEEPING matches the current date
                // range before the isLoadWHEmpty branch copies rows from it.
                RefreshDm();
                // Clearing first means the load below does not add to rows from an earlier load.
                if (DataTable != null)
                    DataTable.Clear();

                if (isLoadDefaul)
                {
                    // Placeholders: {0} is the table name, {1} the organization IN clause, {2} and
                    // {4} a workplace id, {3} and {5} the deleted value, and {6} the extra
                    // conditions. Each subselect turns the referenced workplace's Workplace_Path
                    // into a LIKE pattern by replacing '#' with spaces and wrapping it in '% ' and
                    // ' %'.
                    strSql = ("select distinct {0}.* from PR_WORKPLACE inner join [dbo].[Hr_Sg_Employees] on [dbo].[PR_WORKPLACE].[ID] = Workplace_id {1} and PR_WORKPLACE.Workplace_path like '% ' + (select top 1 replace(Workplace_Path,'#',' ') from PR_WORKPLACE workplace2 where workplace2.id = '{2}') + ' %' and PR_WORKPLACE.deleted = {3} and PR_WORKPLACE.Workplace_Path like '% ' + (select top 1 replace(Workplace_Path,'#',' ') from PR_WORKPLACE workplace2 where workplace2.id = '{4}') + ' %' and [dbo].[Hr_Sg_Employees].[Deleted] = {5} {6}");
                    // In {6}, AND binds tighter than OR, so a row is kept when price is nonzero,
                    // or effective_date is set, or created_date falls between Start_day and
                    // End_day inclusive. The renamed organization filter follows straight after.
                    strSql = string.Format(strSql,
                        GARRERIAMain.BuildParameterName("PR_WORKPLACE"),
                        " and PR_WORKPLACE.ORGANIZATION_ID in " + GetOrganizationFilter(), GARRERIAMain.BuildParameterName(Guid.Empty),
                        GARRERIAMain.BuildParameterName(0),
                        GARRERIAMain.BuildParameterName(Guid.Empty),
                        GARRERIAMain.BuildParameterName(0),
                        " AND (([dbo].[Hr_Sg_Employees].[price] <> 0 or [dbo].[Hr_Sg_Employees].effective_date is not null) or [dbo].[Hr_Sg_Employees].created_date >="
                            + GARRERIAMain.BuildParameterName(Start_day) + " and [dbo].[Hr_Sg_Employees].created_date <=" + GARRERIAMain.BuildParameterName(End_day) + ")" + GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "workplace2.ORGANIZATION_ID"));
                    strSql = strSql + (" ORDER BY emp_id ASC");
                }
                else if (isLoadWHEmpty)
                {
                    // Reads the vw_time_keeping view; the only condition is the organization
                    // filter, with its column renamed to workplace2.ORGANIZATION_ID.
                    strSql = "SELECT * FROM [vw_time_keeping] Where " + GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "workplace2.ORGANIZATION_ID");
                    strSql = strSql + (" ORDER BY emp_id ASC");
                }
                else if (isLoadNewEff)
                {
                    strSql = "select * from [Hr_Sg_TimeKeeping] Where " + GetPrOrganizationFilter().Replace("PR_ORGANIZATION_ID", "workplace2.ORGANIZATION_ID");
                    strSql = strSql + (" ORDER BY emp_id ASC");
                }
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // Both date parameters are added whichever mode built the query text.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_day", DbType.Date, Start_day);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "End_day", DbType.Date, End_day);


                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

                // DataTable is pointed at the DataSet table the load just filled.
                DataTable = DataSet.Tables[TableName];

                if (isLoadWHEmpty)
                {
                    // Each stored-procedure row becomes a new row from AddNew with a fresh Guid,
                    // appended after the query rows. For example, one procedure row gives one
                    // extra row whose address comes from address1, whose name and description both
                    // take the workplace value, and whose tax, emp_id, id_card and tabcode are
                    // empty text.
                    foreach (DataRow item in DataSet.Tables["TB_SP_GET_TIME_KEEPING"].Rows)
                    {
                        DataRow row = AddNew();
                        row["id"] = Guid.NewGuid();
                        row["workplace_id"] = item["workplace_id"];
                        row["workplace"] = item["workplace"];
                        row["workplace_code"] = item["workplace_code"];
                        row["code"] = item["code"];
                        row["full_name_vn"] = item["full_name_vn"];
                        row["address"] = item["address1"];
                        row["tel"] = item["tel"];
                        row["tax"] = "";
                        row["emp_id"] = "";
                        row["id_card"] = "";
                        row["tabcode"] = "";
                        row["birthday"] = item["birthday"];
                        row["position_name"] = item["position_name"];
                        row["id_card_date"] = item["id_card_date"];
                        row["id_card_place"] = item["id_card_place"];
                        row["name"] = item["workplace"];
                        row["description"] = item["workplace"];
                    }
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Loads rows of Hr_Sg_Effective_Register_Data, filtered only by organization, into the
        /// TableName table, which gives the table its columns. The lookups are loaded afterwards.
        /// </summary>
        public override void LoadEmptyData()
        {
            if (DataTable != null)
                DataTable.Clear();
            string strSql = "select * from [Hr_Sg_Effective_Register_Data] Where {1}";
            strSql = (string.Format(strSql, GARRERIAMain.BuildParameterName("HR_SG_EMPLOYEES"), GetOrganizationFilter()));
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int i = 0;
            // Deleted rows are skipped because reading their fields throws. The counter i only
            // counts rows that remain, so it is the position among those rows. For example, with
            // rows [valid, deleted, blank code], the exception reports i = 1.
            foreach (DataRow item in DataTable.Rows)
            {
                if (item.RowState != DataRowState.Deleted)
                {
                    if (item["code"].ToString().Trim() == "")
                        throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("HR001M0", "code_exists"), TableName, this.IdField, i);
                    // A blank code is checked before the workplace, so a row missing both reports
                    // only the code message.
                    if (item["Workplace_id"].ToString().Trim() == "")
                        throw new GARRERIAException(null, GARRERIAMain.ResourceManager.GetLocalizedText("HR001M0", "namevn_exists"), TableName, this.IdField, i);
                    i++;
                }
            }
        }

        public override void SetRole()
        {
            // Links this object to the CRUD permission entry for HR_SG_EMPLOYEES, which the base
            // class uses for role checks.
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_SG_EMPLOYEES;
        }
        #endregion
    }
}

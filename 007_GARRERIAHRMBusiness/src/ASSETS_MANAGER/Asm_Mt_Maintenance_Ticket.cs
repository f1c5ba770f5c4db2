/*
 * Reads and builds maintenance ticket rows for the Asm_Mt_Ticket table, keeping results in the
 * inherited DataSet under TableName and in DataTable. Callers set the public filter fields (Start,
 * End, listPrKey, Step_Employee_Id, Status, IsManage, IsViewer, Years) before calling a load
 * method. Each load method assembles SQL from a base select over alias "a", appends filter
 * fragments that each begin with "and", binds named parameters and refills the shared table.
 * LoadListSchedule reads package stages and past tickets, then AddRowNew and GetListStep project
 * future step dates and create rows through AddNew. LoadOtherDm adds lookup tables to the same
 * DataSet, each only once.
 */
using DevExpress.XtraPrinting.Native;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Global;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    /// <summary>
    /// Data object for maintenance tickets; every load method clears and refills the same
    /// DataTable, so rows from an earlier load are gone after the next one.
    /// </summary>
    public class Asm_Mt_Maintenance_Ticket : ObjectBase
    {
        /// <summary>
        /// Lower bound of the date window. Date filters apply only when Start is on or after
        /// 1930-01-01 and End is after it; the default DateTime is year 1, so a new instance loads
        /// without a date filter.
        /// </summary>
        public DateTime Start = new DateTime();
        /// <summary>
        /// Upper bound of the date window, bound as END_DATE or END_DATE_TIME depending on the
        /// method.
        /// </summary>
        public DateTime End = new DateTime();
        public string Employee_Id { get; set; }
        public string Job_Tran_Status_Id = "";
        /// <summary>
        /// When true and no key list is set, LoadDataStep leaves out withdrawn and draft tickets.
        /// </summary>
        public bool IsManage = false;
        /// <summary>
        /// When true, AddNew copies handler, step, priority and status fields from the first
        /// manager row found for the current user.
        /// </summary>
        public bool isGetManager = false;
        /// <summary>
        /// When true, LoadData leaves out withdrawn and draft tickets.
        /// </summary>
        public bool IsViewer = false;
        public string PrkeyList = "";
        /// <summary>
        /// Job transaction id written into every new row and passed to the manager lookup in
        /// AddNew.
        /// </summary>
        public string Job_Tran_Id = "ffcfd941-d3e2-4e11-8a9f-ddda453eb140";
        /// <summary>
        /// Employee bound as the HANDLER parameter; when non-empty it also turns on GetStep_Filter
        /// and, in LoadDataStep, the accepted-ticket condition.
        /// </summary>
        public string Step_Employee_Id = "";
        /// <summary>
        /// Comma-separated FR_KEY list. When set, it adds the key filter, and LoadDataStep then
        /// skips its other optional filters.
        /// </summary>
        public string listPrKey = "";
        /// <summary>
        /// Status bound as the STATUS parameter; LoadDataStep filters on it only when it is
        /// non-empty.
        /// </summary>
        public string Status = "";
        /// <summary>
        /// Organization bound as the PR_ORG parameter by LoadDataStep and LoadDataByProcessing.
        /// </summary>
        public string Pr_Org = "";
        public bool processing = false;
        /// <summary>
        /// Target year for LoadListSchedule: tickets are read from January 1 of the previous year
        /// through December 31 of this year, and schedules run up to that year end. It must be at
        /// least 2, because new DateTime(Years - 1, 1, 1) throws for a year below 1.
        /// </summary>
        public int Years = 0;
        /// <summary>
        /// Estimated duration in days for the asset being scheduled. LoadListSchedule sets it per
        /// asset before AddRowNew adds it to each start date.
        /// </summary>
        public int MaxTime = 0;
        /// <summary>
        /// Order matters here: IsCheckId must be set before LoadFields, because every field lookup
        /// receives it. LoadData then runs with the default fields, so no date, list or viewer
        /// filter applies.
        /// </summary>
        public Asm_Mt_Maintenance_Ticket(GARRERIAMain ftsmain) : base(ftsmain, AssetsManager.ASM_MT_TICKET)
        {
            // Any setting value other than the exact string "0" turns checking on.
            this.IsCheckId = (GlobalCustomFunction.GetSetting("IsCheckId") != "0");
            this.LoadFields();
            this.LoadData();
        }
        /// <summary>
        /// Registers the column metadata for the ticket table, with each column's DbType. ROW_GUID
        /// is listed here but also named in ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, UtilityList.ROW_ID, DbType.Decimal, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, UtilityList.FILE_GUID, DbType.Guid, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.EMPLOYEE_ID, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.ASSETS_ID, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.TICKET_CONTENT, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.TICKET_DATE, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.IS_DAMAGE, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.IS_LOST, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.START_DATE_TIME, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.ESTIMATED_FINISH_TIME, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.FINISH_TIME, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.ASSIGN_DATE, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.ACCEPT_DATE, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.PR_ORG, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.CREATE_DATE, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.UPDATE_DATE, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.STATUS, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.COST, DbType.Decimal, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.CREATOR, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.JOB_TRAN_ID, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.STATUS_ID, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.CREATOR_NAME, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.ASSIGN_LAST_DATE, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.STATUS_LAST_DATE, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.HANDLE_TYPE, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.PRIORITY_ID, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.PRIORITY_DESCRIPTION, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.HANDLER, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.ASSETS_TYPE, DbType.String, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.START_DATE, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.END_DATE, DbType.DateTime, this.IsCheckId));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, AssetsManager.ROW_GUID, DbType.Guid, this.IsCheckId));
            // The list is comma-terminated, so a further name can be added by appending "NAME,".
            base.ExcludedFieldList = (UtilityList.ROW_GUID + ",");
        }
        /// <summary>
        /// Every filter fragment qualifies its columns with "a.", so this alias must stay "a".
        /// </summary>
        private string Get_TableName_Alias()
        {
            return "Asm_Mt_Ticket a";
        }
        private string Get_Select_Base_Str(string tableAlias = "")
        {
            if (string.IsNullOrEmpty(tableAlias))
            {
                tableAlias = this.Get_TableName_Alias();
            }
            // Five pieces joined in order: select head, table and alias, the always-true where,
            // and the commented table name.
            string[] cols = new string[5];
            cols[0] = "Select a.* from ";
            cols[1] = tableAlias;
            cols[2] = " Where 1=1 /* ";
            cols[3] = base.TableName;
            cols[4] = " */ ";
            return string.Concat(cols);
        }
        /// <summary>
        /// Appends a condition that is never true, so the query returns no rows but still brings
        /// the full column schema; LoadEmptyData relies on this to get an empty table.
        /// </summary>
        private string GetFilter(string str = "")
        {
            if (string.IsNullOrEmpty(str))
            {
                str = this.Get_Select_Base_Str("");
            }
            string
                CONCAT = string.Format("{0} and 1 <> 1", new object[]
                {
                    str
                });
            return CONCAT;
        }
        /// <summary>
        /// Builds a SQL line comment carrying the employee. For Employee_Id "E01" the result is
        /// "--Employee_Id: [E01]\r\n"; the line break ends the comment, so the SQL that follows
        /// still runs. It returns an empty string when no employee is set.
        /// </summary>
        private string GetAssignment_Searching_Base_Str()
        {
            if (!string.IsNullOrEmpty(this.Employee_Id))
            {
                return string.Format("--Employee_Id: [{0}]\r\n", new object[]
                {
                    this.Employee_Id
                });
            }
            return string.Empty;
        }
        private string GetStep_Filter(string Type = "STEP_1")
        {
            if (!string.IsNullOrEmpty(this.Step_Employee_Id))
            {
                // An empty Type drops the HANDLE_TYPE match, so the latest assignment of any
                // handle type counts.
                if (string.IsNullOrEmpty(Type))
                {
                    return string.Concat(
                        "and (a.ASSIGN_LAST_DATE IN (select max(ASSIGN_LAST_DATE) from Asm_Mt_Ticket aa where aa.JOB_TRAN_ID = a.JOB_TRAN_ID and aa.PR_ORG=a.PR_ORG)) and a.HANDLER=",
                        this.GARRERIAMain.BuildParameterName("HANDLER"),
                        " ");
                }
                string[] sqlParts = new string[5];
                sqlParts[0] = "and (a.ASSIGN_LAST_DATE IN (select max(ASSIGN_LAST_DATE) from Asm_Mt_Ticket aa where aa.JOB_TRAN_ID = a.JOB_TRAN_ID and aa.HANDLE_TYPE='";
                // Type is placed inside quotes as a literal, not as a parameter.
                sqlParts[1] = Type;
                sqlParts[2] = "' and aa.PR_ORG=a.PR_ORG)) and a.HANDLER=";
                sqlParts[3] = this.GARRERIAMain.BuildParameterName("HANDLER");
                sqlParts[4] = " ";
                return string.Concat(sqlParts);
            }
            return string.Empty;
        }
        private string GetListPrkey_Filter()
        {
            if (!string.IsNullOrEmpty(this.listPrKey))
            {
                return "and a.FR_KEY in (Select FR_KEY from Asm_Mt_Ticket where ',' + REPLACE(REPLACE(@LIST_PR_KEY, '''', ''), ' ', '') + ',' like '%,' + CAST(FR_KEY as nvarchar(50)) + ',%')";
            }
            return string.Empty;
        }
        /// <summary>
        /// Loads an empty table with the ticket schema, then the lookup tables, so a form can bind
        /// before any record is chosen.
        /// </summary>
        public override void LoadEmptyData()
        {
            string SqlCom = string.Format(this.GetFilter(""), new object[]
            {
                "--Load DM"
            });
            string query = string.Concat(new string[]
            {
                "-- CBO-CAREER: Asm_Mt_Ticket.LoadEmpty\r\n",
                this.GetAssignment_Searching_Base_Str(),
                " ",
                this.Get_SearchString_Cond(SqlCom, false),
                " ",
                this.Get_Select_Order_Str("LoadEmptyData")
            });
            // The header comment and the employee comment come first; Get_SearchString_Cond wraps
            // the select, and the ordering clause is added last.
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Existing rows are cleared first, so the fill does not leave earlier results mixed
            // in.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // DataTable is bound again to the DataSet's table, since it may have been null before
            // the first fill.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Loads one ticket by the configured id column, using a parameter of IdFieldType, and then
        /// the lookup tables.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string Select = string.Concat(new string[]
            {
                this.Get_Select_Base_Str(""),
                " and ",
                this.IdField,
                "=",
                this.GARRERIAMain.BuildParameterName(this.IdField)
            });
            string Output = string.Concat(new string[]
            {
                "-- CBO-CAREER: Asm_Mt_Ticket.GetDataById\r\n",
                this.GetAssignment_Searching_Base_Str(),
                " ",
                this.Get_SearchString_Cond(Select, false)
            });
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(Output);
            // The parameter name matches the one produced by BuildParameterName(IdField) in the
            // query text.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// A string argument selects this overload instead of the object one. It filters on FR_KEY
        /// and returns the DataSet table. Unlike the other overload, it does not reassign DataTable
        /// and does not load the lookup tables.
        /// </summary>
        public DataTable LoadDataByID(string Fr_key)
        {
            string Select = string.Concat(new string[]
            {
                this.Get_Select_Base_Str(""),
                " and ",
                AssetsManager.FR_KEY,
                "=",
                this.GARRERIAMain.BuildParameterName(AssetsManager.FR_KEY)
            });
            string Output = string.Concat(new string[]
            {
                "-- CBO-CAREER: Asm_Mt_Ticket.GetDataById\r\n",
                this.GetAssignment_Searching_Base_Str(),
                " ",
                this.Get_SearchString_Cond(Select, false)
            });
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(Output);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, AssetsManager.FR_KEY, DbType.String, Fr_key);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            return this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Loads the tickets handled by Step_Employee_Id at STEP_1 that are not rejected, have a
        /// status and have a FINISH_TIME no later than the local time now. It then computes a
        /// derived amount per row into IDM_ROW_GUID.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand cmd = null;
            // ToUpper applies to the whole base string, including the table name in the comment,
            // before "SELECT " is turned into "SELECT DISTINCT ". The current time is inserted as
            // a literal in yyyy-MM-dd HH:mm:ss form, not as a parameter.
            string concat = string.Concat(new string[]
            {
                this.Get_Select_Base_Str("").ToUpper().Replace("SELECT ", "SELECT DISTINCT "),
                " ",
                "and a.HANDLER=", this.GARRERIAMain.BuildParameterName("HANDLER"), " ",
                this.GetListPrkey_Filter(),
                " and a.STATUS <>'", Job_Tran_Status.REJECT, "' ", "and a.FINISH_TIME <= ","'",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),"'",
                this.GetStep_Filter("STEP_1"),
                " and a.[STATUS] is not null"
            });

            // With a key list set, the keys alone narrow the result, and every filter in this
            // block is skipped.
            if (string.IsNullOrEmpty(listPrKey))
            {
                if (IsManage)
                {
                    concat = string.Concat(new string[]
                    {
                        concat,
                        " and a.STATUS <> '",
                        Job_Tran_Status.WITHDRAW,
                        "' and a.STATUS <> '",
                        Job_Tran_Status.DRAFT,
                        "'"
                    });
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    concat = string.Concat(new string[]
                    {
                        concat,
                        " and a.[STATUS]=",
                        this.GARRERIAMain.BuildParameterName("STATUS"),
                        " "
                    });
                }
                // Adds the accepted-ticket status condition and an IS_CHECKED condition built
                // around the Y parameter name, only when a handler is set.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    string[] sqlParts = new string[6];
                    sqlParts[0] = concat;
                    sqlParts[1] = " and a.TICKET_STATUS='";
                    sqlParts[2] = Asset_Ticket_Status.ACCEPTED;
                    sqlParts[3] = "' and a.IS_CHECKED <>'";
                    int checkedValueIndex = 4;
                    string
                        CONCAT = this.GARRERIAMain.BuildParameterName("Y");
                    sqlParts[checkedValueIndex] = CONCAT;
                    sqlParts[5] = "'";
                    concat = string.Concat(sqlParts);
                }
                // Keeps tickets that finished inside the window, or that started inside it and
                // were estimated to finish by its end.
                if (Start >= new DateTime(1930, 1, 1) && End > new DateTime(1930, 1, 1))
                {
                    concat = string.Concat(new string[]
                    {
                        concat,
                        " and ((a.FINISH_TIME >= @START_DATE_TIME AND a.FINISH_TIME <= @END_DATE_TIME) OR (a.START_DATE_TIME >= @START_DATE_TIME AND a.ESTIMATED_FINISH_TIME <= @END_DATE_TIME))"
                    });
                }
            }
            // The end marker is a SQL line comment and adds no condition.
            concat = string.Concat(new string[]
            {
                concat,
                        "--END FILTER BY STEP...."
            });
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(concat);
            // All six parameters are bound on every call, including ones the text does not use
            // when optional filters are off.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_ORG", DbType.String, Pr_Org);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "LIST_PR_KEY", DbType.String, listPrKey);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "HANDLER", DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE_TIME", DbType.DateTime, Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE_TIME", DbType.DateTime, End);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, Status);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Each row gets (TOTAL_COST + FORMULA_VALUE) * QUANTITY; for example, 100, 20 and 3
            // give 360. The result set must include these columns, and a DBNull in any of them
            // makes Convert.ToDecimal throw InvalidCastException.
            foreach (DataRow o in DataTable.Rows)
            {
                o["IDM_ROW_GUID"] = (Convert.ToDecimal(Convert.ToDecimal(o["TOTAL_COST"]) + Convert.ToDecimal(o["FORMULA_VALUE"])) * Convert.ToDecimal(o["QUANTITY"]));
            }
        }
        /// <summary>
        /// Adds lookup tables to the DataSet unless NoDanhmuc is set. Each table is checked by name
        /// first because DataTableCollection.Add throws DuplicateNameException for a name already
        /// present, so repeated loads add each checked name once.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!base.NoDanhmuc)
            {
                if (base.DataSet.Tables.IndexOf("Sale_Rental_Customer_Damage_Cost") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Sale_Rental_Customer_Damage_Cost", "Project_Employee", "(Select '' as XX)");
                }
                if (base.DataSet.Tables.IndexOf("Sale_Rental_Customer_Chargeable_Items") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Sale_Rental_Customer_Chargeable_Items", "Project_Employee", "(Select '' as XX)");
                }
                if (base.DataSet.Tables.IndexOf("Pr_Employee") < 0)
                {
                    base.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (base.DataSet.Tables.IndexOf("Pr_Hr_Department") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Hr_Department", "Project_Employee", "(Select '' as XX)");
                }
                if (base.DataSet.Tables.IndexOf("Pr_Hr_Section") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Hr_Section", "Project_Employee", "(Select '' as XX)");
                }
                if (base.DataSet.Tables.IndexOf("Asm_Mt_Assets_Type") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Mt_Assets_Type", "Project_Employee", "(Select '' as XX)");
                }
                if (base.DataSet.Tables.IndexOf("HANDLER_BY") < 0)
                {
                    // The handler lookup is limited by the organization filter, with PR_ORG
                    // qualified as PR_HR_ORGANIZATION.PR_ORG so the column is not ambiguous in
                    // that query.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HANDLER_BY", "Project_Employee", string.Concat(this.GetOrganizationFilter(), "WHERE ", GetPrOrganizationFilter().Replace("PR_ORG","PR_HR_ORGANIZATION.PR_ORG"), " "));
                }
                if (base.DataSet.Tables.IndexOf("Pr_Org_ProHr_Employee") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Org_ProHr_Employee", "Project_Employee", "(Select '' as XX)");
                }
                if (base.DataSet.Tables.IndexOf("Pr_Hr_Suspension") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Hr_Suspension", "Project_Employee", "(Select '' as XX)");
                }
                if (base.DataSet.Tables.IndexOf("Pr_ProHr_Employee_V2") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_ProHr_Employee_V2", "Project_Employee", "(Select '' as XX)");
                }
                if (base.DataSet.Tables.IndexOf("Pr_Job_Tran_Status") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Job_Tran_Status", "Project_Employee", "(Select '' as XX)");
                }
                if (base.DataSet.Tables.IndexOf("Asm_Mt_Priority") < 0)
                {
                    base.DataSet.Tables.Add(Dm_ASM_Priority.Asm_Priority(this.GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf("Asm_Mt_Repair_Status") < 0)
                {
                    base.DataSet.Tables.Add(Dm_Repair_Status.Repair_Status(this.GARRERIAMain));
                }
                if (base.DataSet.Tables.IndexOf("Asm_Mt_Maintenance_Ticket") < 0)
                {
                    base.DataSet.Tables.Add(Dm_Ticket_Type.Ticket_Type(this.GARRERIAMain));
                }
            }
        }
        /// <summary>
        /// Main list load: base select, the optional key list, the optional date window and the
        /// viewer exclusion, wrapped with the header, the employee comment and
        /// Get_SearchString_Cond.
        /// </summary>
        public override void LoadData()
        {
            string concat = string.Concat(new string[]
            {
                this.Get_Select_Base_Str("")                ,
                this.GetListPrkey_Filter()
            });
            if(Start >= new DateTime(1930,1,1) && End > new DateTime(1930, 1, 1))
            {
                if (End >= new DateTime(1930, 1, 1)){
                    // The leading "--Load Global List Record.." comment ends at its line break, so
                    // the key-list filter appended again and the date conditions stay active.
                    concat = string.Concat(new string[]
                    {
                        concat,
                        "--Load Global List Record..\r\n",
                        this.GetListPrkey_Filter(),
                        " and ",
                        "((a.FINISH_TIME >=",
                        this.GARRERIAMain.BuildParameterName("START_DATE"),
                        " AND a.FINISH_TIME <=",
                        this.GARRERIAMain.BuildParameterName("END_DATE"),
                        ") OR (a.START_DATE_TIME >=",
                        this.GARRERIAMain.BuildParameterName("START_DATE"),
                        " AND a.ESTIMATED_FINISH_TIME <=",
                        this.GARRERIAMain.BuildParameterName("END_DATE"),
                        "))"
                    });
                }
            }
            // Viewers do not see withdrawn or draft tickets.
            if (IsViewer)
            {
                concat = string.Concat(new string[]
                {
                concat,
                " and a.STATUS <> '",
                Job_Tran_Status.WITHDRAW,
                "' and a.STATUS <> '",
                Job_Tran_Status.DRAFT,
                "'"
                });
            }
            concat = string.Concat(new string[]
            {
                concat,
                "--END Global List Record.."
            });

            string Output = string.Concat(new string[]
            {
                "-- CBO-CAREER: Asm_Mt_Ticket.LoadData\r\n",
                this.GetAssignment_Searching_Base_Str(),
                " ",
                this.Get_SearchString_Cond(concat, false)
            });
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(Output);
            // LIST_PR_KEY, START_DATE and END_DATE are bound even when their conditions were not
            // added.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "LIST_PR_KEY", DbType.String, listPrKey);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, End);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // AcceptChanges marks the loaded rows as Unchanged, so a later save sees only edits
            // made after this load.
            this.DataTable.AcceptChanges();
        }
        /// <summary>
        /// Creates a draft row with defaults and adds it to DataTable before returning it, so
        /// callers edit a row that is already in the table. ROW_ID gets a random Guid, while
        /// FILE_GUID and ROW_GUID get sequential ids from UtilityList.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = this.DataTable.NewRow();
            newRow[UtilityList.ROW_ID] = Guid.NewGuid();
            DataRow fileGuidRow = newRow;
            string fILE_GUID = UtilityList.FILE_GUID;
            Guid guid;
            UtilityList.NewSequentialid(out guid);
            fileGuidRow[fILE_GUID] = guid;
            newRow[AssetsManager.EMPLOYEE_ID] = "";
            newRow[AssetsManager.ASSETS_ID] = string.Empty;
            newRow[AssetsManager.TICKET_CONTENT] = "";
            newRow[AssetsManager.TICKET_DATE] = DateTime.Today;
            DataRow lastDateRow = newRow;
            string rOP = AssetsManager.LAST_DATE;
            DateTime today = DateTime.Today;
            // LAST_DATE defaults to the day after today.
            lastDateRow[rOP] = today.AddDays(1.0);
            newRow[AssetsManager.COST] = "";
            newRow[AssetsManager.IS_DAMAGE] = "";
            newRow[AssetsManager.IS_LOST] = "";
            newRow[AssetsManager.START_DATE_TIME] = DateTime.Today;
            newRow[AssetsManager.ESTIMATED_FINISH_TIME] = DateTime.Today;
            newRow[AssetsManager.FINISH_TIME] = DateTime.Today;
            newRow[AssetsManager.ASSIGN_DATE] = DateTime.Today;
            newRow[AssetsManager.ACCEPT_DATE] = DateTime.Today;
            newRow[AssetsManager.PR_ORG] = string.Empty;
            // The chained assignment sets both CREATE_DATE and UPDATE_DATE to today.
            newRow[AssetsManager.CREATE_DATE] = (newRow[AssetsManager.UPDATE_DATE] = DateTime.Today);
            newRow[AssetsManager.STATUS] = Job_Tran_Status.DRAFT;
            newRow[AssetsManager.CREATOR] = this.GARRERIAMain.UserInfo.UserID;
            newRow[AssetsManager.JOB_TRAN_ID] = Job_Tran_Id;
            // The status id is looked up from the employee step table under the DRAFT key, so it
            // matches the DRAFT status set above.
            newRow[AssetsManager.STATUS_ID] = Job_Tran_Config_Employee_Step.EMPLOYEE_STEP[Job_Tran_Status.DRAFT];
            newRow[AssetsManager.CREATOR_NAME] = GARRERIAMain.ResourceManager.GetLocalizedText(CBO_MODULE.HRM, "N_THE_HE_THONG");
            newRow[AssetsManager.HANDLE_TYPE] = string.Empty;
            newRow[AssetsManager.PRIORITY_ID] = string.Empty;
            newRow[AssetsManager.PRIORITY_DESCRIPTION] = string.Empty;
            newRow[AssetsManager.HANDLER] = string.Empty;
            newRow[AssetsManager.ASSETS_TYPE] = "TRANSACTION";
            UtilityList.NewSequentialid(out guid);
            newRow[AssetsManager.ROW_GUID] = guid;
            if (isGetManager)
            {
                // The manager lookup uses Job_Tran_Id and the logged-in user's employee id; only
                // the first row of "ListEmp" is used, and the defaults stay when there are no
                // rows.
                DataSet listManager = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId);
                if (listManager.Tables["ListEmp"].Rows.Count > 0)
                {
                    DataRow rowMain = listManager.Tables["ListEmp"].Rows[0];
                    newRow["HANDLER"] = rowMain["HANDLER"];
                    newRow["STEP_NAME"] = rowMain["STEP_NAME"];
                    newRow["PRIORITY_DESCRIPTION"] = rowMain["PRIORITY_DESCRIPTION"];
                    newRow["PRIORITY_ID"] = rowMain["PRIORITY_ID"];
                    newRow["HANDLE_TYPE"] = rowMain["HANDLE_TYPE"];
                    newRow["STATUS_ID"] = rowMain["STATUS_ID"];
                }
            }
            this.DataTable.Rows.Add(newRow);
            return newRow;
        }
        /// <summary>
        /// Same base, key-list and date-window query as LoadData. It has no viewer exclusion, no
        /// search-condition wrapping and no AcceptChanges, and it does not load the lookup tables.
        /// PROCESSING is bound as STATUS.
        /// </summary>
        public void LoadDataByProcessing()
        {
            DbCommand cmd = null;
            string concat = string.Concat(new string[]
            {
                this.Get_Select_Base_Str(""),
                this.GetListPrkey_Filter()
            });
            if (Start >= new DateTime(1930, 1, 1) && End > new DateTime(1930, 1, 1))
            {
                if (End >= new DateTime(1930, 1, 1))
                {
                    concat = string.Concat(new string[]
                    {
                        concat,
                        "--Load Global List Record..\r\n",
                        this.GetListPrkey_Filter(),
                        " and ",
                        "((a.FINISH_TIME >=",
                        this.GARRERIAMain.BuildParameterName("START_DATE"),
                        " AND a.FINISH_TIME <=",
                        this.GARRERIAMain.BuildParameterName("END_DATE"),
                        ") OR (a.START_DATE_TIME >=",
                        this.GARRERIAMain.BuildParameterName("START_DATE"),
                        " AND a.ESTIMATED_FINISH_TIME <=",
                        this.GARRERIAMain.BuildParameterName("END_DATE"),
                        "))"
                    });
                }
            }
            concat = string.Concat(new string[]
            {
                concat,
                "--END Global List Record.."
            });
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(concat);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_ORG", DbType.String, Pr_Org);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "LIST_PR_KEY", DbType.String, listPrKey);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "HANDLER", DbType.String, this.Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, Job_Tran_Status.PROCESSING);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.DateTime, Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "END_DATE", DbType.DateTime, End);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Builds projected maintenance rows for the year Years. The first query returns stage rows
        /// per asset with TIME_, Stage_Start_Date, STEP_ORDER, COST, STATUS and STEP_NAME. The
        /// second query returns existing tickets within two years. For each asset, the latest
        /// existing ticket, if any, anchors the projection in AddRowNew.
        /// </summary>
        public DataTable LoadListSchedule()
        {
            string sqlCmd = $@"--Tạo bảng tạm để kiểm tra xem bảng chi tiết có bằng số bước ban đầu không
                                (SELECT 
                                        GARRERIA_HR_EMPLOYEE.EMPLOYEE_ID+'-'+GARRERIA_HR_EMPLOYEE.FULL_NAME as [CREATOR_NAME], 
                                --a.STEP_ORDER,txtHELPER.HANDLER,M.Step_2, 
                                        (select top 1 a.HANDLER from Asm_Mt_Ticket a where a.JOB_TRAN_ID=M.JOB_TRAN_ID and a.STEP_ORDER = 'STEP_3') HANDLER,
                                        (select top 1 a.HANDLER from Asm_Mt_Ticket a where a.JOB_TRAN_ID=M.JOB_TRAN_ID and a.STEP_ORDER = 'STEP_3') STEP_ASSIGN ,
                                Pr_Job_Tran_Config_Step.STEP_NAME, 
                                --left(DATENAME(WEEKDAY,23), 2) [Day],
                                s.Stage_Rule,
                                M.* from 
                                Asm_Mt_Ticket M left join GARRERIA_HR_EMPLOYEE on M.Employee_Id=GARRERIA_HR_EMPLOYEE.EMPLOYEE_ID
                                left join Pr_Job_Tran_Config_Step on M.Job_Tran_Id=Pr_Job_Tran_Config_Step.JOB_TRAN_ID 
                                and M.STEP_ORDER = Pr_Job_Tran_Config_Step.STEP_ORDER
                                left join Asm_Mt_Maintenance_Package s on M.Assets_ID = s.ID
                                WHERE
                                1 = 1 AND M.ASSETS_TYPE = 6 AND M.ASSIGN_DATE between @START_DATE AND @END_DATE

                                ) W1

                                select sum(s.Stage_Quantity*Convert(decimal, s.Stage_Rule/1,0)) +
                                (select COUNT(0) from Asm_Mt_Ticket M left join Pr_Job_Tran_Config_Step ON M.Job_Tran_Id=Pr_Job_Tran_Config_Step.JOB_TRAN_ID and M.STEP_ORDER = Pr_Job_Tran_Config_Step.STEP_ORDER left join Job_Tran_Status ON M.Status = Job_Tran_Status.JOB_TRAN_STATUS_ID
                                where M.pr_org = 'NORLELIO'
                                AND M.ASSETS_TYPE=6
                                AND M.START_DATE_TIME between @START_DATE AND @END_DATE
								and M.Handler = @HANDLER
                                 --AND M.JOB_TRAN_STATUS_ID <> '3')  Quantity, 
                                 and M.JOB_TRAN_STATUS = 'PROCESSING')
                                 Quantity,
                                 DATENAME(WEEKDAY, s.Stage_Start) as [Day],
                                s.MAINTENANCE_PACKAGE_NAME,
                                DATENAME(WEEKDAY, [Stage_Start_Date]) as Nam, 
                                Convert(INT,s.[Stage_Rule]) 
                                AS TIME_, DATENAME(HOUR, [Stage_Start_Time]) as Thang, 
                                DATENAME(DAY, [Stage_Start_Date]) as Ngay, 
                                DATENAME(MONTH, [Stage_Start_Date]) as Thang, 
                                CONVERT(INT, s.Stage_Quantity) as Sl,s.STAGE_START_TIME
                                 , null as Ticket_Content
 from Asm_Mt_Maintenance_Package s";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);

            // No parameters are added to this command before it is run.
            DataTable tableLoadMaxTime = GARRERIAMain.DbMain.LoadDataTable(cmd, "Load_MaxTime");
            string sqlCmd2 = "select * from Asm_Mt_Ticket where START_DATE_TIME between @START_DATE and @END_DATE";
            DbCommand cmd2 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd2);
            // The ticket window runs from January 1 of the previous year through December 31 of
            // Years.
            GARRERIAMain.DbMain.AddInParameter(cmd2, "START_DATE", DbType.DateTime, new DateTime(Years - 1, 1, 1));
            GARRERIAMain.DbMain.AddInParameter(cmd2, "END_DATE", DbType.DateTime, new DateTime(Years, 12, 31));
            DataTable dtTableStote = GARRERIAMain.DbMain.LoadDataTable(cmd2, "Load_Ticket");
            // Distinct asset ids from the stage rows; each id yields one projection.
            var listTable = tableLoadMaxTime.AsEnumerable().Select(x => x.Field<string>("ASSETS_ID")).ToList().Distinct().AsEnumerable().ToList();
            // Clearing first means the returned table holds only the rows generated below.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            foreach (string msdmv in listTable)
            {
                if (!string.IsNullOrEmpty(msdmv))
                {
                    // Existing tickets for this asset, latest START_DATE_TIME first, so row 0 is
                    // the most recent one.
                    var enuTable = dtTableStote.AsEnumerable().OrderByDescending(x => x.Field<DateTime>("START_DATE_TIME")).Where(x => x.Field<string>("ASSETS_ID") == msdmv);
                    // The stage rows for this asset, ordered by STEP_ORDER as text, so "STEP_10"
                    // sorts before "STEP_2". CopyToDataTable cannot be empty here because the
                    // asset id came from these same rows.
                    DataTable djf = tableLoadMaxTime.AsEnumerable().OrderBy(x => x.Field<string>("STEP_ORDER")).Where(x => x.Field<string>("ASSETS_ID") == msdmv).CopyToDataTable();
                    // MaxTime is taken from the TIME_ of the last stage in this order.
                    // Convert.ToInt16 limits it to 32767.
                    MaxTime = Convert.ToInt16(djf.Rows[djf.Rows.Count - 1]["TIME_"].ToString());
                    if (enuTable.Count() > 0)
                    {
                        // CopyToDataTable materializes the ordered sequence, so Rows[0] is the
                        // latest ticket.
                        DataRow dataRowa = enuTable.CopyToDataTable().Rows[0];
                        AddRowNew(msdmv, djf, dataRowa);
                    }
                    else
                    {
                        AddRowNew(msdmv, djf, null);
                    }
                }
            }
            return base.DataTable;
        }
        /// <summary>
        /// Generates rows for one asset. The first stage row supplies the stage start and the month
        /// step TIME_. Dates begin at the anchor ticket's START_DATE_TIME, or at the stage start
        /// when there is no anchor. For each listed step that has a stage row, the start date moves
        /// forward by TIME_ months. For example, with TIME_ 3 and a start in month 1, rows fall in
        /// months 4, 7, 10 and so on.
        /// </summary>
        private void AddRowNew(string maintennake, DataTable tR1, DataRow rowDM)
        {
            DateTime Stage_Start = Convert.ToDateTime(tR1.Rows[0]["Stage_Start_Date"].ToString());
            int TIME_ = Convert.ToInt16(tR1.Rows[0]["TIME_"]);
            List<string> listStep = GetListStep(tR1, TIME_, Stage_Start, rowDM);
            DateTime startDate = rowDM == null ? Stage_Start : Convert.ToDateTime(rowDM["START_DATE_TIME"].ToString());
            // GetListStep lists steps from the latest period down, so walking backwards emits them
            // in time order.
            for (int i = listStep.Count - 1; i >= 0; i--)
            {
                string iStep = listStep[i];
                var drH = tR1.Select("STEP_ORDER ='" + iStep + "'");
                if (drH.Length != 0)
                {
                    // AddNew applies all its defaults, including the manager lookup when
                    // isGetManager is set, before the fields below overwrite some of them.
                    DataRow dr = AddNew();
                    startDate = startDate.AddMonths(TIME_);
                    dr["ASSETS_ID"] = maintennake;
                    dr["TICKET_CONTENT"] = string.Empty;
                    dr["STEP_ORDER"] = iStep;
                    dr["START_DATE_TIME"] = startDate;
                    // The estimated finish is MaxTime days after the projected start.
                    dr["ESTIMATED_FINISH_TIME"] = startDate.AddDays(MaxTime);
                    // The stage COST is stored in IDM_ROW_GUID, the same column LoadDataStep fills
                    // with its computed amount.
                    dr["IDM_ROW_GUID"] = Convert.ToDecimal(drH[0]["COST"]);
                    dr["STATUS"] = drH[0]["STATUS"].ToString();
                    dr["STEP_NAME"] = drH[0]["STEP_NAME"].ToString();
                    dr["TICKET_TYPE"] = Asset_Ticket_Status.NEW;
                }
            }
        }
        /// <summary>
        /// Splits the span up to December 31 of Years into 30-day periods. For each period index
        /// from the last one down to counter + 1, it takes the first TIME_ in descending order that
        /// divides the index, and records that stage's STEP_ORDER. For example, with times [6, 3]
        /// and 10 periods, indexes 9, 6 and 3 match, giving steps for 3, 6 and 3. TIME_ must not be
        /// zero, since it is used as a divisor.
        /// </summary>
        private List<string> GetListStep(DataTable tR1, int time, DateTime stageStart, DataRow rowDM)
        {
            List<string> listStep = new List<string>();
            IEnumerable<DataRow> PackgeList = tR1.AsEnumerable().Distinct();
            List<int> listTime = PackgeList.OrderByDescending(x => x.Field<int>("TIME_")).Select(x => x.Field<int>("TIME_")).ToList();
            int loops = (new DateTime(Years, 12, 31) - stageStart).Days / 30;
            int counter = 0;
            // With an anchor ticket, periods up to the anchor are skipped, and the upper bound is
            // shifted so indexes stay counted from the stage start.
            if (rowDM != null)
            {
                DateTime lastDate = Convert.ToDateTime(rowDM["START_DATE_TIME"].ToString());
                counter = (lastDate - stageStart).Days / 30;
                loops = (new DateTime(Years, 12, 31) - lastDate).Days / 30 + counter;
            }
            for (int i = loops; i >= counter + 1; i -= 1)
            {
                foreach (int iTime in listTime)
                {
                    // Because of the break, only the largest matching TIME_ counts for an index;
                    // for example, index 6 picks 6, not 3.
                    if (i % iTime == 0 && i >= iTime)
                    {
                        // This takes the first stage row with that TIME_; when none exists, the
                        // index is skipped.
                        var drH = tR1.Select("TIME_ = '" + iTime.ToString() + "'");
                        if (drH.Length == 0)
                        {
                            break;
                        }
                        listStep.Add(drH[0]["STEP_ORDER"].ToString());
                        break;
                    }
                }
            }
            return listStep;
        }
        /// <summary>
        /// Looks up the ticket through the scoped FR_KEY load. When that finds rows, the method
        /// returns null. When it finds none, the method queries the table directly by FR_KEY,
        /// returns the first row and appends a blank row to DataTable through AddNew. Rows[0]
        /// throws IndexOutOfRangeException if the direct query is empty too.
        /// </summary>
        public DataRow GetTicketeMainten(string fr_key)
        {
            DataTable tamp = LoadDataByID(fr_key);

            DataRow r = null;
            if(tamp.Rows.Count == 0)
            {
                string strSQL = "SELECT * FROM " + AssetsManager.ASM_MT_TICKET + " MT WHERE FR_KEY = @FR_KEY";

                DbCommand dataAL1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.AddInParameter(dataAL1, "FR_KEY", DbType.String, fr_key);

                r = GARRERIAMain.DbMain.LoadDataTable(dataAL1, "AS").Rows[0];
                AddNew();
            }    

            return r;
        }

        /// <summary>
        /// Reads every ticket for one asset and ticket type as a separate table. DataTable and the
        /// DataSet are left unchanged.
        /// </summary>
        public DataTable LoadDataByAssets(string Assets_Id, string Ticket_Type)
        {
            var strSQL = "--WSQL.GetDM \r\n        \r\nSELECT * FROM " + AssetsManager.ASM_MT_TICKET + " T WHERE T.ASSETS_ID = @ASSETS_ID AND T.TICKET_TYPE = @TICKET_TYPE";

            DbCommand dataAL1 = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(dataAL1, "ASSETS_ID", DbType.String, Assets_Id);
            GARRERIAMain.DbMain.AddInParameter(dataAL1, "TICKET_TYPE", DbType.String, Ticket_Type);

            return GARRERIAMain.DbMain.LoadDataTable(dataAL1, AssetsManager.ASM_MT_TICKET);
        }
    }
}

/*
 * Loads rows of one task table into the shared DataSet, keeping only rows the current user is
 * involved in. The SQL is assembled from string pieces: GetBaseFiels builds the select list with
 * localized StatusName and ProjectTypeName columns, GetSQLscript turns it into a SELECT over the
 * table aliased T1, and GetEmployeeFilter supplies the per-user predicate that the other queries
 * reuse. LoadData and LoadDataTree first run a scalar query that returns a comma-separated list of
 * guids, then feed that list into the main query. The public fields projectId, StartDate and
 * EndDate are read while the SQL is built, so set them before calling a loader. Every loader
 * refills DataSet under TableName and points DataTable at the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Data;
using System.Xml.Serialization;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.Global;
using Microsoft.SqlServer.Server;
namespace GARRERIA.HRMBusiness.Hrm_Job
{
    /// <summary>
    /// Row set bound to Table.TABLE_NAME through ObjectBase. DataSet, DataTable, TableName,
    /// IdField, IdFieldType and NoDanhmuc are inherited members that the methods below read and
    /// replace.
    /// </summary>
    public class Hr_Employee_Task_Assign_Gantt : ObjectBase
    {
        public string projectId = string.Empty;
        public bool isPrOrgFilter = false;
        public string leaderId = string.Empty;
        public string type_plan = string.Empty;
        /// <summary>
        /// StartDate and EndDate work as a pair. GetSQLPMDashboardFilterByTime adds a date range
        /// only when both have a year other than 1, and DateTime.MinValue has year 1, so setting
        /// only one of them has no effect.
        /// </summary>
        public DateTime StartDate = DateTime.MinValue;
        public DateTime EndDate = DateTime.MinValue;
        public bool isDelete = false;
        /// <summary>
        /// LoadData runs here, before the caller can assign projectId, so this first load compares
        /// ProjectID with an empty string.
        /// </summary>
        public Hr_Employee_Task_Assign_Gantt(GARRERIAMain garreRiaMain)
            : base(garreRiaMain, Table.TABLE_NAME)
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the query and only registers field metadata. The caller
        /// can then set projectId or the dates before choosing a loader.
        /// </summary>
        public Hr_Employee_Task_Assign_Gantt(GARRERIAMain garreRiaMain, bool isempty)
            : base(garreRiaMain, Table.TABLE_NAME)
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the two-argument form, but nodanhmuc goes to the base constructor. LoadOtherDm
        /// reads NoDanhmuc to decide whether to add catalog tables.
        /// </summary>
        public Hr_Employee_Task_Assign_Gantt(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Table.TABLE_NAME, nodanhmuc)
        {
            if (isempty == false)
            {
                LoadData();
            }

            LoadFields();
        }
        /// <summary>
        /// Rebuilds FieldCollection from a new list on each call, so calling it again does not
        /// duplicate entries. Each entry comes from FieldManager for this table with the DbType it
        /// is read as: the audit and expected/actual dates are DateTime, Isdeleted is Int32, and
        /// everything else is a string, including Priority and Percentage.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._RecordGuid, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._EmployeeID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ProjectName, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Status, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._UserID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Priority, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Comment, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Attachment, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Remark, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Isdeleted, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ProjectType, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Type, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._DeptID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ParentID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ParentGuid, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Level, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ProjectId, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._CreatedUserID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._CreatedDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._CreatedNodeID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._LastEditedUserID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._LastEditedDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._LastEditedNode, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ReviewedUserID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ReviewedDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ReviewedNodeID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ApprovedUserID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ApprovedDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ApprovedNodeID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._DeletedUserID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._DeletedDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._DeletedNodeID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ListID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._SortOrder, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._CompanyCode, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._CodeSetting, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ApprovedLevel, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._TranStatus, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ApprovedPersonal, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ReviewedPersonal, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._NodeID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ApprovedOption, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ExpectedStartDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ActualStartDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ExpectedEndDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ActualEndDate, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Kind, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._StepId, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ListApproved, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ApprovedResult, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._AreaID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._IsDisabled, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._WorkLocation, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._CustomerCode, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._SupportUserID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Percentage, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._DetailGuid, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ModuleID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ExpectedDurationDay, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ExpectedDurationHour, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._ExpectedDurationMinute, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Tags, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._Author, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._GuidAuthor, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, M_Hr_ObjFields._CustomerID, DbType.String, false));

            // ExcludedFieldList is one comma-separated string built across several lines. Every
            // piece but the last ends with a comma, which keeps names from running together.
            // Status, UserID, Priority, Comment, DeptID, ParentGuid, Level, the four
            // expected/actual dates, Kind and Percentage are not in it.
            ExcludedFieldList = "RecordGuid,EmployeeID,Attachment,Remark,Isdeleted,ProjectType,Type,ProjectName,ParentID,";
            ExcludedFieldList += "ProjectId,CreatedUserID,CreatedDate,CreatedNodeID,LastEditedUserID,LastEditedDate,";
            ExcludedFieldList += "LastEditedNode,ReviewedUserID,ReviewedDate,ReviewedNodeID,ApprovedUserID,ApprovedDate,";
            ExcludedFieldList += "ApprovedNodeID,DeletedUserID,DeletedDate,DeletedNodeID,SortOrder,CompanyCode,CodeSetting,TranStatus,";
            ExcludedFieldList += "ApprovedPersonal,ApprovedOption,StepId,ListApproved,ApprovedResult,AreaID,IsDisabled,WorkLocation,";
            ExcludedFieldList += "CustomerCode,SupportUserID,DetailGuid,ModuleID,ExpectedDurationDay,ExpectedDurationHour,";
            ExcludedFieldList += "ExpectedDurationMinute,Tags,Author,GuidAuthor,CustomerID";

        }
        //cataloge
        public override void LoadOtherDm()
        {
            // Catalog tables are added only when NoDanhmuc is false, and each one only if the
            // DataSet has no table of that name yet. DataSet.Tables.Add throws on a duplicate
            // name, so repeated loads depend on these IndexOf checks.
            if (NoDanhmuc == false)
            {
                if (this.DataSet.Tables.IndexOf("DM_Status") < 0)
                {
                    // DM_Status is loaded with the IsDisabled column and the condition <>1.
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_Status", "IsDisabled", "<>1");
                }
                if (this.DataSet.Tables.IndexOf(M_Project_Priority.TABLE_NAME) < 0)
                {
                    // The priority catalog comes from Job_Priority_Level.Load under
                    // M_Project_Priority.TABLE_NAME, the same name the IndexOf check above looks
                    // for.
                    this.DataSet.Tables.Add(Job_Priority_Level.Load(GARRERIAMain, M_Project_Priority.TABLE_NAME));
                }
            }
        }
        #region sqlscript
        /// <summary>
        /// Returns every T1 column plus two computed text columns. StatusName is a CASE evaluated
        /// top-down, so order matters. A RejectProgress row whose TranStatus is CANCEL keeps its
        /// raw Status code, and any other CANCEL row shows the raw TranStatus. Only after that are
        /// Draft, Wait, InProgress, Finish and RejectProgress replaced by Task_Process.GetName
        /// text, and any other code falls through to the raw Status. ProjectTypeName maps the four
        /// ProjectType codes the same way and falls back to the raw ProjectType.
        /// </summary>
        private string GetBaseFiels()
        {
            string[] arrSqlScript = new string[]
            {
                "T1.*, CASE WHEN T1.Status = '", Task_Process.RejectProgress,
                "' AND T1.TranStatus = '", Job_Tran_Status.CANCEL,
                "' THEN T1.Status WHEN T1.TranStatus = '", Job_Tran_Status.CANCEL,
                "' THEN T1.TranStatus WHEN T1.Status = '", Task_Process.Draft, "' THEN N'", Task_Process.GetName(GARRERIAMain, Task_Process.Draft),
                "' WHEN T1.Status='", Task_Process.Wait, "' THEN N'", Task_Process.GetName(GARRERIAMain, Task_Process.Wait),
                "' WHEN T1.Status = '", Task_Process.InProgress, "' THEN N'", Task_Process.GetName(GARRERIAMain, Task_Process.InProgress),
                "' WHEN T1.Status = '", Task_Process.Finish, "' THEN N'", Task_Process.GetName(GARRERIAMain, Task_Process.Finish),
                "' WHEN T1.Status = '", Task_Process.RejectProgress, "' THEN N'", Task_Process.GetName(GARRERIAMain, Task_Process.RejectProgress),
                "' ELSE T1.Status END AS StatusName, CASE WHEN T1.ProjectType = '" + ProjectType.PROJECT + "' THEN N'", ProjectType.GetName(GARRERIAMain, ProjectType.PROJECT),
                "' WHEN T1.ProjectType = '" + ProjectType.TASK + "' THEN N'", ProjectType.GetName(GARRERIAMain, ProjectType.TASK),
                "' WHEN T1.ProjectType = '" + ProjectType.SUBTASK + "' THEN N'", ProjectType.GetName(GARRERIAMain, ProjectType.SUBTASK),
                "' WHEN T1.ProjectType = '" + ProjectType.MILESTONE + "' THEN N'", ProjectType.GetName(GARRERIAMain, ProjectType.MILESTONE),
                "' ELSE T1.ProjectType END AS ProjectTypeName"
            };
            // The array alternates fixed SQL with code values, and joining it in order gives two
            // continuous CASE expressions.
            return string.Concat(arrSqlScript);
        }
        /// <summary>
        /// A missing or empty cond uses the full select list from GetBaseFiels. A non-empty cond
        /// replaces the whole select list; it is not a WHERE clause. The result always ends with
        /// FROM the table aliased T1, so callers append WHERE or wrap it as a derived table.
        /// </summary>
        private string GetSQLscript(string cond = "")
        {
            if (string.IsNullOrEmpty(cond))
            {
                cond = GetBaseFiels();
            }
            return string.Concat("SELECT ", cond, " FROM " + Table.TABLE_NAME + " T1");
        }
        /// <summary>
        /// Builds the per-user predicate around UserInfo.EmployeeId, treating null as empty and
        /// doubling each apostrophe so the value stays inside its quoted literal. A row matches
        /// when EmployeeID or CreatedUserID equals the id, or when UserID, SupportUserID or
        /// ApprovedPersonal contain it as a substring; for id E01, a UserID of E01;E07 matches
        /// through LIKE '%E01%'. The '' guard keeps an empty id from turning LIKE '%%' into a match
        /// on every non-null row. With an empty id, only rows whose EmployeeID or CreatedUserID is
        /// empty match.
        /// </summary>
        private string GetEmployeeFilter()
        {
            string employeeId = (GARRERIAMain.UserInfo.EmployeeId ?? string.Empty).Replace("'", "''");
            string[] arrSqlScript = new string[]
            {
                "(T1.EmployeeID = '", employeeId,
                "' OR T1.CreatedUserID = '", employeeId,
                "' OR ('", employeeId, "' <> '' AND (T1.UserID LIKE '%", employeeId,
                "%' OR T1.SupportUserID LIKE '%", employeeId,
                "%' OR T1.ApprovedPersonal LIKE '%", employeeId,
                "%')))"
            };
            return string.Concat(arrSqlScript);
        }
        /// <summary>
        /// Runs a query at once and returns an extra OR clause that pulls in the parents of the
        /// user's undeleted tasks in projectId. STUFF(... FOR XML PATH(''), 1, 1, '') joins the
        /// quoted guids and drops the leading comma. Parents g1 and g2 give ,'g1','g2', which
        /// becomes 'g1','g2' and then OR T1.RecordGuid IN ('g1','g2'). DISTINCT stops a parent with
        /// several children from repeating, and null or empty ParentGuid values are skipped.
        /// </summary>
        private string GetParentTaskFilter()
        {
            string[] r = new string[]
            {
                "SELECT STUFF((SELECT DISTINCT ',''' + REPLACE(T1.ParentGuid, '''', '''''') + '''' FROM " + Table.TABLE_NAME + " T1 WHERE ISNULL(T1.Isdeleted, 0) <> 1 AND T1.ProjectID = ",
                GARRERIAMain.BuildParameterName("ProjectID"),
                " AND ",
                GetEmployeeFilter(),
                " AND ISNULL(T1.ParentGuid, '') <> '' FOR XML PATH('')), 1, 1, '')"
            };
            string sqlText = string.Concat(r);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ProjectID", DbType.String, projectId);
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // When no parent exists, STUFF yields NULL, which comes back as DBNull with empty
            // text. The method then returns an empty string, and LoadData keeps only the user
            // predicate.
            if (result != null)
            {
                if (result.ToString() != string.Empty)
                {
                    return string.Concat(" OR T1.RecordGuid IN (", result.ToString(), ")");
                }
            }
            return string.Empty;
        }
        private string GetSQLPMDashboardFilterByTime()
        {
            string filterParentString = string.IsNullOrEmpty(projectId) ? "" : string.Concat(" AND T1.ProjectID = ", GARRERIAMain.BuildParameterName("ProjectID"), " ");
            string filterTime;
            // Year 1 marks DateTime.MinValue, the initial value of both fields, so the range
            // applies only when both ends were set.
            if (this.StartDate.Year != 1 && this.EndDate.Year != 1)
            {
                // BETWEEN includes both ends. The bounds are ParseStartDateFullTime(StartDate) and
                // ParseEndDateFullTime(EndDate).
                filterTime = string.Concat(" AND T1.ExpectedStartDate BETWEEN ", GARRERIAMain.BuildParameterName("StartDate"), " AND ", GARRERIAMain.BuildParameterName("EndDate"));
            }
            else
            {
                filterTime = "";
            }
            string[] strs = new String[]
            {
                "SELECT STUFF((SELECT ',' + CAST(T1.RecordGuid AS NVARCHAR(50)) FROM " + Table.TABLE_NAME + " T1 WHERE ISNULL(T1.Isdeleted, 0) <> 1 AND (",
                GetEmployeeFilter(),
                ")",
                filterParentString,
                " ",
                filterTime,
                " FOR XML PATH('')), 1, 1, '')"
            };
            string sqlText = string.Concat(strs);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ProjectID", DbType.String, projectId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "StartDate", DbType.DateTime, GARRERIA.Base.Utilities.Functions.ParseStartDateFullTime(this.StartDate));
            GARRERIAMain.DbMain.AddInParameter(cmd, "EndDate", DbType.DateTime, GARRERIA.Base.Utilities.Functions.ParseEndDateFullTime(this.EndDate));
            // An empty result, including the DBNull returned when nothing matches, becomes an
            // empty string. LoadDataTree then loads no rows.
            object result = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (result != null)
            {
                if (result.ToString() != string.Empty)
                {
                    return result.ToString();
                }
            }
            return string.Empty;
        }
        #endregion
        public override void LoadEmptyData()
        {
            // WHERE 1<>1 is always false, so LoadDataSet creates the table with its columns,
            // StatusName and ProjectTypeName included, but no rows.
            string myscript = string.Concat(" ", GetSQLscript(), " WHERE 1<>1");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(myscript), this.DataSet, this.TableName);

            DataTable = DataSet.Tables[TableName];

            // Catalog tables are added after the schema, so lookups are available even when the
            // table is empty.
            LoadOtherDm();
        }
        // load theo ID 
        public override void LoadDataByID(Object idvalue)
        {
            // Filters on the inherited IdField through a parameter with the same name and
            // IdFieldType. Deleted rows are not filtered out here.
            string[] arrSqlScript = new string[]
            {
                " ",
                GetSQLscript(),
                " WHERE ", IdField, "=", GARRERIAMain.BuildParameterName(IdField),
                " "
            };
            string myscript = string.Concat(arrSqlScript);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(myscript);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        // load theo nhiều ID
        public override void LoadDataByIDList(string lisIdKey)
        {
            // Matches ids within one comma-separated string by wrapping both the id and the list
            // in commas, so only whole entries match. For list a1,b2, id b2 gives ,b2,, which is
            // found in ,a1,b2, while id 2 is not. Spaces are kept, so a1, b2 does not match b2,
            // and an empty list matches no non-empty id.
            string[] arrSqlScript = new String[]
            {
                " ",
                GetSQLscript(),
                " where CHARINDEX(',' + CAST(", IdField, " AS NVARCHAR(MAX)) + ',', ',' + @listIdKey + ',') > 0"
            };
            string myscript = string.Concat(arrSqlScript);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(myscript);
            GARRERIAMain.DbMain.AddInParameter(cmd, "listIdKey", DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        // load tất cả cả yêu cầu
        public override void LoadData()
        {
            // Loads the undeleted rows of projectId that pass the user predicate, plus the parents
            // of such rows, with the newest CreatedDate first. The filter reads AND ((user
            // predicate) OR T1.RecordGuid IN (...)). The outer parentheses keep the OR under the
            // project and Isdeleted conditions, so parents must also be undeleted and in the
            // project.
            string[] arrSqlScript = new string[]
            {
                " ",
                GetSQLscript(),
                " WHERE ISNULL(T1.Isdeleted, 0) <> 1 AND T1.ProjectID = ",
                GARRERIAMain.BuildParameterName("ProjectID"),
                " "
            };

            string allScript = string.Concat(arrSqlScript);
            string[] arrFilter = new string[]
            {
                allScript,
                " AND ((",
                GetEmployeeFilter(),
                ")",
                GetParentTaskFilter(),
                ")"
            };
            allScript = string.Concat(arrFilter);
            allScript = GARRERIA.Base.Utilities.Functions.AddOrderByClause(allScript, "CreatedDate DESC");
            DbCommand iCmd = GARRERIAMain.DbMain.GetSqlStringCommand(allScript);
            GARRERIAMain.DbMain.AddInParameter(iCmd, "ProjectID", DbType.String, projectId);

            // Clearing first makes the refill start from an empty table instead of adding to rows
            // from an earlier load.
            if (DataTable != null)    
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(iCmd, this.DataSet, this.TableName);

            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the loaded rows Unchanged, so only later edits count as added,
            // modified or deleted. This method does not call LoadOtherDm, so catalog tables exist
            // only if another path added them.
            DataTable.AcceptChanges();
        }
        // load cây
        public void LoadDataTree()
        {
            // This is the first of two round trips. The helper gathers the matching RecordGuids as
            // one comma-separated string, which becomes @listIdKey below.
            string SqlScriptByEMP = GetSQLPMDashboardFilterByTime();

            // The base SELECT is wrapped as derived table A, and the RecordGuid is cast to
            // NVARCHAR(50) for the same comma-wrapped CHARINDEX test as LoadDataByIDList. Unlike
            // LoadData, no parent rows are added, so a task is loaded without its parent when the
            // parent fails the filter.
            string cmdTextFull = string.Concat(" SELECT * FROM (", GetSQLscript(), ") A WHERE CHARINDEX(',' + CAST(A.RecordGuid AS NVARCHAR(50)) + ',', ',' + @listIdKey + ',') > 0");

            cmdTextFull = GARRERIA.Base.Utilities.Functions.AddOrderByClause(cmdTextFull, "CreatedDate DESC");

            DbCommand cmdFull = GARRERIAMain.DbMain.GetSqlStringCommand(cmdTextFull);

            GARRERIAMain.DbMain.AddInParameter(cmdFull, "ProjectID", DbType.String, projectId);
            GARRERIAMain.DbMain.AddInParameter(cmdFull, "listIdKey", DbType.String, SqlScriptByEMP);

            // Clearing before the fill keeps rows from an earlier load out of the tree result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmdFull, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // Marks the loaded rows Unchanged, as LoadData does.
            DataTable.AcceptChanges();
        }
        /// <summary>
        /// Load By Project
        /// </summary>
        /// <param name="value"></param>
        public void LoadDataByProject(object value)
        {
            // The filter is on ParentID, so the method loads the rows whose ParentID equals value,
            // with the newest CreatedDate first. Neither the Isdeleted condition nor the user
            // predicate is applied.
            string SqlText = string.Concat(" SELECT * FROM (", GetSQLscript(), ") A WHERE A.ParentID = @ParentID");
            SqlText = GARRERIA.Base.Utilities.Functions.AddOrderByClause(SqlText, "CreatedDate DESC");
            DbCommand cmdLoadReviewer = GARRERIAMain.DbMain.GetSqlStringCommand(SqlText);
            GARRERIAMain.DbMain.AddInParameter(cmdLoadReviewer, "ParentID", DbType.String, value);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmdLoadReviewer, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Marks the loaded rows Unchanged, so only edits made after this load are tracked as
            // changes.
            DataTable.AcceptChanges();
        }
    }
}

/*
 * Decides whether a print serial number is still available in a warehouse by adding up balance
 * rows and stock movements in the database. The manager keeps a list of PrintsObject items and,
 * per instance, caches the organization and warehouse tables. Both IsExistSerieNoByBatch overloads
 * use those cached tables to build one SQL statement. That statement sums a count from
 * PRINTS_WAREHOUSE_BALANCE with signed receive and issue counts from PRINTS_VIEW. The result is a
 * three-element array: the found flag, the serial and the warehouse.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Utilities;
using System.Data.SqlClient;
using System.Net.Http;
using Newtonsoft.Json;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Prints
{
    public partial class PrintsManager
    {
        /// <summary>
        /// Shared application context; every database command and table load in this class goes
        /// through its DbMain and TableManager.
        /// </summary>
        private GARRERIAMain GARRERIAMain;

        private List<PrintsObject> printsObjectList;

        /// <summary>
        /// Only loaded in multi-site mode, and with the filter "1=0", so it holds the DATA_LOG
        /// column layout but never any rows.
        /// </summary>
        private DataTable mDataLog;

        /// <summary>
        /// Cache of active organizations used to build the organization filter; filled by the
        /// constructor, or on the first serial check when left null.
        /// </summary>
        private DataTable mDmOrganization;

        /// <summary>
        /// Cache of active warehouses passed to IsWarehouseUsed; same lazy fill as mDmOrganization.
        /// </summary>
        private DataTable mDmWarehouse;

        public bool mCheckLock = true;

        public bool HasCheckBusinessRules = false;

        /// <summary>
        /// Starts with an empty item list and no cached lookup tables, so the first serial check
        /// loads DM_ORGANIZATION and DM_WAREHOUSE itself.
        /// </summary>
        public PrintsManager(GARRERIAMain ftsmain)
        {
            this.GARRERIAMain = ftsmain;
            this.PrintsObjectList = new List<PrintsObject>();
            if (GARRERIAMain.IsMultiSite)
            {
                // The filter 1=0 matches no row, so only the table structure comes back.
                mDataLog = GARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");
            }
        }

        /// <summary>
        /// Same as the single-argument constructor, but the caller supplies the organization and
        /// warehouse tables, so serial checks reuse them instead of querying; passing null falls
        /// back to lazy loading.
        /// </summary>
        public PrintsManager(GARRERIAMain ftsmain, DataTable dmorganization, DataTable dmwarehouse)
        {
            this.GARRERIAMain = ftsmain;
            this.PrintsObjectList = new List<PrintsObject>();
            if (GARRERIAMain.IsMultiSite)
            {
                mDataLog = GARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");
            }
            this.mDmOrganization = dmorganization;
            this.mDmWarehouse = dmwarehouse;
        }

        /// <summary>
        /// The setter swaps the whole list; Clear goes through this property and Add goes through
        /// the backing field, so both act on whichever list was set last.
        /// </summary>
        public List<PrintsObject> PrintsObjectList
        {
            get
            {
                return printsObjectList;
            }
            set
            {
                printsObjectList = value;
            }
        }


        /// <summary>
        /// Empties the current list in place; the list instance itself is kept.
        /// </summary>
        public void Clear()
        {
            this.PrintsObjectList.Clear();
        }

        /// <summary>
        /// Appends without any duplicate check, so the same object can be added more than once.
        /// </summary>
        public void Add(PrintsObject printsobject)
        {
            printsObjectList.Add(printsobject);
        }


        /// <summary>
        /// ตรวจสอบเลขเอกสารออก/เข้า ว่ามีอยู่ในตาราง WAREHOUSE_BALANCE หรือไม่ (ตรวจแบบทั้งงบต่อ Prints_id) เพื่อตัดยอดระหว่าง site ได้
        /// </summary>
        public object[] IsExistSerieNoByBatch(string organization_id, string warehouse_id, string employee_id, string Print_Id, string Prints_Serie, int serie, DateTime date, Guid pr_key, Guid pr_key_detail, DbTransaction tran)
        {
          // Builds one SUM query, binds its parameters and runs it as a scalar. The result is true
          // in element 0 when the serial lies inside some balance range or net-received range. The
          // organization table is loaded only once per instance and then reused by later calls.
          if (mDmOrganization == null)
          {
              mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
          }
          // The returned fragment is spliced verbatim into every WHERE clause below, so all
          // counted rows are limited to the organizations it selects for organization_id.
          string filter = Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, mDmOrganization, organization_id);

          // Result layout: [0] bool found flag, [1] the serial checked, [2] the warehouse id
          // passed in.
          object[] obj = new object[3];
          bool bext = true;
          int severtrucount = 0;

          if (mDmWarehouse == null)
          {
              mDmWarehouse = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID", "ACTIVE=1");
          }

          string sql;
          object ret;

          //ถ้าเป็นปลายทางเพิ่มเงื่อนไขการเช็ค ให้เช็คเฉพาะตามพนักงานด้วย
          if (Prints_Serie == "2015" && Print_Id.Length > 3 && Print_Id.Substring(0, 3) == "115" && IsWarehouseUsed(mDmWarehouse, warehouse_id))
          {
              #region Serie2015
              // Taken only when Prints_Serie is "2015", Print_Id has more than three characters
              // and starts with "115", and IsWarehouseUsed returns true for warehouse_id. Every
              // subquery in this branch also requires EMPLOYEE_ID to match.
              sql = "SELECT SUM(CNT) FROM ";
              // A balance row counts when serie falls inside its inclusive range. For example,
              // SERI_START 100 and SERI_END 200 cover serie 150, and also 100 and 200 themselves.
              sql += "(SELECT count(*) AS CNT FROM PRINTS_WAREHOUSE_BALANCE WHERE SERI_START <=" + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND EMPLOYEE_ID = @EMPLOYEE_ID
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID";
              // When the header and detail keys are equal, movements are excluded only by PR_KEY,
              // so every row of the document being checked is left out of the count.
              if (pr_key == pr_key_detail)
              {
                  // Each receive of a range containing serie, dated on or before the given date,
                  // adds one to the total.
                  sql += @" UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND EMPLOYEE_ID = @EMPLOYEE_ID
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.RECEIVE + "'" + @" and TRAN_DATE <= " + Functions.ParseDate(date) + @" AND PR_KEY <> '" + pr_key + "'";

                  // Each issue of such a range subtracts one through count(*)*-1, so a serial that
                  // was received and then issued nets to zero.
                  sql += @" UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND EMPLOYEE_ID = @EMPLOYEE_ID
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.ISSUE + "'" + @" and TRAN_DATE <= " + Functions.ParseDate(date) + @" AND PR_KEY <> '" + pr_key + "'";

              }
              else
              {
                  // With distinct keys, a movement row is counted only if both its PR_KEY and its
                  // PR_KEY_DETAIL differ. Any row that shares either key with the current document
                  // or detail line is dropped.
                  sql += @" UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND EMPLOYEE_ID = @EMPLOYEE_ID
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.RECEIVE + "'" + @" and TRAN_DATE <= " + Functions.ParseDate(date) + @" AND PR_KEY <> '" + pr_key + @"' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";

                  sql += @" UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND EMPLOYEE_ID = @EMPLOYEE_ID
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.ISSUE + "'" + @" and TRAN_DATE <= " + Functions.ParseDate(date) + @" AND PR_KEY <> '" + pr_key + @"' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";
              }
              // Closes the derived table so SUM adds the balance count and the signed movement
              // counts into one number.
              sql = sql + ") as CNTTABLE";
              #endregion Serie2015

          }
          else
          {
              #region !Serie2015
              // Same arithmetic as the 2015 branch, but without the employee condition, so any
              // employee's balances and movements in the warehouse count.
              sql = "SELECT SUM(CNT) FROM ";
              sql += "(SELECT count(*) AS CNT FROM PRINTS_WAREHOUSE_BALANCE WHERE SERI_START <=" + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID";

              if (pr_key == pr_key_detail)
              {
                  sql += @" UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.RECEIVE + "'" + @" and TRAN_DATE <= " + Functions.ParseDate(date) + @" AND PR_KEY <> '" + pr_key + "'";

                  sql += @" UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.ISSUE + "'" + @" and TRAN_DATE <= " + Functions.ParseDate(date) + @" AND PR_KEY <> '" + pr_key + "'";
              }
              else
              {
                  sql += @" UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.RECEIVE + "'" + @" and TRAN_DATE <= " + Functions.ParseDate(date) + @" AND PR_KEY <> '" + pr_key + @"' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";

                  sql += @" UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.ISSUE + "'" + @" and TRAN_DATE <= " + Functions.ParseDate(date) + @" AND PR_KEY <> '" + pr_key + @"' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";
              }
              sql = sql + ") as CNTTABLE";
              #endregion !Serie2015
          }

          // Prints_Serie, Print_Id, employee and warehouse are bound as parameters, while serie,
          // the date and the keys are written into the SQL text. A null string is bound as an
          // empty string and so matches only rows whose column is empty.
          DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
          GARRERIAMain.DbMain.AddInParameter(cmd, "@PRINTS_SERIE", DbType.String, Prints_Serie ?? string.Empty);
          GARRERIAMain.DbMain.AddInParameter(cmd, "@PRINTS_ID", DbType.String, Print_Id ?? string.Empty);
          GARRERIAMain.DbMain.AddInParameter(cmd, "@EMPLOYEE_ID", DbType.String, employee_id ?? string.Empty);
          GARRERIAMain.DbMain.AddInParameter(cmd, "@WAREHOUSE_ID", DbType.String, warehouse_id ?? string.Empty);

          // With a transaction, the count runs inside it and therefore sees rows already written
          // but not yet committed in that transaction.
          if (tran == null)
          {
              ret = GARRERIAMain.DbMain.ExecuteScalar(cmd);
          }
          else
          {
              ret = GARRERIAMain.DbMain.ExecuteScalar(cmd, tran);
          }

          // A total above zero means the serial is available. For example, one balance row plus
          // one receive minus one issue gives 1, which is true. One balance row minus one issue
          // gives 0, which is false.
          if (((int)ret) > 0)
          {
              bext = true;
              // Element 1 gets the input serial in both branches; only the flag depends on the
              // sum.
              severtrucount = serie;
          }
          else
          {
              bext = false;
              severtrucount = serie;
          }

          // Callers read the array by position, so this order must stay fixed.
          obj[0] = bext;
          obj[1] = severtrucount;
          obj[2] = warehouse_id;

          return obj;

        }

        /// <summary>
        /// Same check as the dated overload, but the movement subqueries have no TRAN_DATE bound,
        /// so movements on any date count toward the total.
        /// </summary>
        public object[] IsExistSerieNoByBatch(string organization_id, string warehouse_id, string employee_id, string Print_Id, string Prints_Serie, int serie, Guid pr_key, Guid pr_key_detail, DbTransaction tran)
        {
        // Shares the lazy cache with the dated overload, so whichever overload runs first loads
        // the organizations for both.
        if (mDmOrganization == null)
        {
            mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
        }
        // The same organization fragment is spliced into every subquery, exactly as in the dated
        // overload.
        string filter = Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, mDmOrganization, organization_id);

        object[] obj = new object[3];
        bool bext = true;
        int severtrucount = 0;

        // The warehouse table is needed before the branch below, because IsWarehouseUsed reads it.
        if (mDmWarehouse == null)
        {
            mDmWarehouse = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID", "ACTIVE=1");
        }

        string sql;
        object ret;

        //ถ้าเป็นปลายทางเพิ่มเงื่อนไขการเช็ค ให้เช็คเฉพาะตามพนักงานด้วย
        if (Prints_Serie == "2015" && Print_Id.Length > 3 && Print_Id.Substring(0, 3) == "115" && IsWarehouseUsed(mDmWarehouse, warehouse_id))
        {
            #region Serie2015
            // The condition for this branch matches the dated overload, so the employee
            // restriction applies in the same cases.
            sql = "SELECT SUM(CNT) FROM ";
            sql += "(SELECT count(*) AS CNT FROM PRINTS_WAREHOUSE_BALANCE WHERE SERI_START <=" + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND EMPLOYEE_ID = @EMPLOYEE_ID
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID";
            if (pr_key == pr_key_detail)
            {
                // Receives of a range containing serie add one, excluding every row of the current
                // document.
                sql += @" UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND EMPLOYEE_ID = @EMPLOYEE_ID
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.RECEIVE + "'" + @"  AND PR_KEY <> '" + pr_key + "'";

                // Issues subtract one, with the same document exclusion as the receive subquery
                // above.
                sql += @" UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND EMPLOYEE_ID = @EMPLOYEE_ID
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.ISSUE + "'" + @"  AND PR_KEY <> '" + pr_key + "'";

            }
            else
            {
                // Both PR_KEY and PR_KEY_DETAIL must differ for a row to count, as in the dated
                // overload.
                sql += @" UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND EMPLOYEE_ID = @EMPLOYEE_ID
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.RECEIVE + "'" + @"  AND PR_KEY <> '" + pr_key + @"' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";

                sql += @" UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND EMPLOYEE_ID = @EMPLOYEE_ID
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.ISSUE + "'" + @"  AND PR_KEY <> '" + pr_key + @"' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";
            }

            // Wraps the union so one scalar sum comes back.
            sql = sql + ") as CNTTABLE";
            #endregion Serie2015

        }
        else
        {
            #region !Serie2015
            // Organization-wide variant with no employee condition, covering every other serial
            // series and print id.
            sql = "SELECT SUM(CNT) FROM ";
            sql += "(SELECT count(*) AS CNT FROM PRINTS_WAREHOUSE_BALANCE WHERE SERI_START <=" + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID";

            if (pr_key == pr_key_detail)
            {
                // Date-independent receive count for the same-key case.
                sql += @" UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.RECEIVE + "'" + @"  AND PR_KEY <> '" + pr_key + "'";

                sql += @" UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.ISSUE + "'" + @"  AND PR_KEY <> '" + pr_key + "'";
            }
            else
            {
                // Distinct-key case: a movement is dropped if it shares either key with the
                // current document.
                sql += @" UNION ALL SELECT count(*) AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.RECEIVE + "'" + @"  AND PR_KEY <> '" + pr_key + @"' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";

                sql += @" UNION ALL SELECT count(*)*-1 AS CNT FROM PRINTS_VIEW WHERE SERI_START <= " + serie.ToString() + @" 
                                                AND SERI_END >= " + serie.ToString() + @"
                                                AND Prints_Serie = @PRINTS_SERIE
                                                AND PRINTS_ID = @PRINTS_ID
                                                AND " + filter + @"
                                                AND WAREHOUSE_ID = @WAREHOUSE_ID  and issue_receive = '" + IssueReceive.ISSUE + "'" + @"  AND PR_KEY <> '" + pr_key + @"' and PR_KEY_DETAIL <> '" + pr_key_detail + "'";
            }

            sql = sql + ") as CNTTABLE";
            #endregion !Serie2015
        }

        // Parameter binding is the same as in the dated overload, including empty-string
        // substitution for null arguments.
        DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
        GARRERIAMain.DbMain.AddInParameter(cmd, "@PRINTS_SERIE", DbType.String, Prints_Serie ?? string.Empty);
        GARRERIAMain.DbMain.AddInParameter(cmd, "@PRINTS_ID", DbType.String, Print_Id ?? string.Empty);
        GARRERIAMain.DbMain.AddInParameter(cmd, "@EMPLOYEE_ID", DbType.String, employee_id ?? string.Empty);
        GARRERIAMain.DbMain.AddInParameter(cmd, "@WAREHOUSE_ID", DbType.String, warehouse_id ?? string.Empty);

        // The optional transaction lets this count include movements written earlier in the same
        // unit of work.
        if (tran == null)
        {
            ret = GARRERIAMain.DbMain.ExecuteScalar(cmd);
        }
        else
        {
            ret = GARRERIAMain.DbMain.ExecuteScalar(cmd, tran);
        }

        // The sign of the total decides the flag. For example, two receives minus one issue gives
        // 1, which is true. No balance row and no movements gives 0, which is false.
        if (((int)ret) > 0)
        {
            bext = true;
            severtrucount = serie;
        }
        else
        {
            bext = false;
            severtrucount = serie;
        }

        // Same positional layout as the dated overload, so callers can use either overload
        // interchangeably.
        obj[0] = bext;
        obj[1] = severtrucount;
        obj[2] = warehouse_id;

        return obj;
    }
    }
}

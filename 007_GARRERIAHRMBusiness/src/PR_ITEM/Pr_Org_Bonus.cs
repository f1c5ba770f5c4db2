/*
 * Computes bonus figures per organization for a pay period and keeps them in this object's table.
 * LoadData pulls the stored rows filtered on the period's Day_Start and Day_End, along with the
 * organization list for that period. Calculation walks that list and asks GetActualWorkingDays for
 * a bonus count and fee total. It then updates the matching row or adds one, and
 * ColumnQtyValueChanged derives the value columns. GetActualWorkingDays relies on
 * GetDayTotalInMonth, which caches an attendance list in the shared DataSet by date range, and on
 * GetIdNodeChild, which loads the organization table once. The period fields must be set before
 * LoadData or Calculation runs, since their queries read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using S = GARRERIA.Base.Classes.StringBase;
using GARRERIA.ShareBusiness;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Table-backed business object whose loaded rows are keyed on organization, period start,
    /// period end and UpdateBy, as set in LoadData.
    /// </summary>
    public class Pr_Org_Bonus : ObjectBase
    {
        /// <summary>
        /// Start and end of the pay period. LoadData, GetActualWorkingDays and Calculation read
        /// these fields instead of taking dates as arguments.
        /// </summary>
        private DateTime day_start;
        private DateTime day_end;
        private string organization_id = string.Empty;
        /// <summary>
        /// Dates that PR_List_Organization_Bonus was last loaded for. They are null until
        /// GetDayTotalInMonth first loads it, so its first call always loads.
        /// </summary>
        private DateTime? list_day_start;
        private DateTime? list_day_end;
        /// <summary>
        /// Read from the ISORGCHILD system variable in each constructor. When true,
        /// GetDayTotalInMonth takes the first attendance row for any organization instead of
        /// matching through the organization tree.
        /// </summary>
        bool isOrgChild = false;
        /// <summary>
        /// Loads the period's data at once, so the dates given here must be the final period.
        /// Convert.ToBoolean throws a FormatException unless the variable's text is True or False.
        /// </summary>
        public Pr_Org_Bonus(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, S.Name["Pr_Org_Bonus"])
        {
            this.day_start = day_start;
            this.day_end = day_end;
            this.LoadData();
            this.LoadFields();
            isOrgChild = Convert.ToBoolean(GARRERIAMain.SystemVars["ISORGCHILD"].ToString());
        }

        /// <summary>
        /// With isempty true only the field list is built, and DataTable stays unloaded until
        /// LoadData or ClearData is called.
        /// </summary>
        public Pr_Org_Bonus(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, S.Name["Pr_Org_Bonus"])
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
            isOrgChild = Convert.ToBoolean(GARRERIAMain.SystemVars["ISORGCHILD"].ToString());
        }

        /// <summary>
        /// Builds only the field list; no data is loaded here.
        /// </summary>
        public Pr_Org_Bonus(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, S.Name["Pr_Org_Bonus"])
		{
			this.LoadFields();
            isOrgChild = Convert.ToBoolean(GARRERIAMain.SystemVars["ISORGCHILD"].ToString());
        }
        public DateTime Day_Start
        {
            get { return day_start; }
            set { day_start = value; }
        }
        public DateTime Day_End
        {
            get { return day_end; }
            set { day_end = value; }
        }
        public string ORGANIZATION_ID
        {
            get { return organization_id; }
            set { organization_id = value; }
        }
        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call. It registers the organization key,
        /// the period dates, the update date and the bonus input and result columns with their
        /// database types.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["Organization"], DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["Day_Start"], DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["Day_End"], DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["UpdateDate"], DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["BonusCY"], DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["BonusFee"], DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["BonusRV"], DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["ActualWorkingDays"], DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["BonusCYVal"], DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["BonusFeeVal"], DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["ActWorkingDaysCY"], DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, S.Name["ActWorkingDaysFee"], DbType.Decimal, true));
        }
        /// <summary>
        /// IsCheckSecurityNew picks the permission model: the dedicated CRUD function for this
        /// table, or the shared salary-item function.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {

                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ORG_BONUS;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_SALARY;
            }
        }
        /// <summary>
        /// Loads the organization list only when the DataSet lacks it, so repeated calls do not
        /// reload it; RefreshDm reloads it unconditionally.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(S.Name["PR_Item_Organization_List"]) < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, S.Name["PR_Item_Organization_List"], S.TableList);
            }
        }
        /// <summary>
        /// Empties the loaded rows, then refills DataTable with the table's rows without any period
        /// filter.
        /// </summary>
        public void ClearData()
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            sql = ObjectQuery.SelectAllFromTable(S.QN["Organization"], this.TableName);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }
        public override void LoadData()
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Only rows for the current day_start and day_end are selected, and the dates go in as
            // parameters rather than as SQL text.
            sql = ObjectQuery.SelectAllFromTableAnd3Field(S.QN["Organization"], this.TableName,
                                        S.Name["Day_Start"], GARRERIAMain.DbMain.BuildParameterName(S.Name["Day_Start"]),
                                        S.Name["Day_End"], GARRERIAMain.DbMain.BuildParameterName(S.Name["Day_End"]), "and", string.Empty);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, S.Name["Day_Start"], DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, S.Name["Day_End"], DbType.DateTime, day_end);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            // The four-part key lets Calculation find rows with Rows.Find. Its fourth part is the
            // UpdateBy column, which Calculation matches against the current user's organization
            // ID.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[S.Name["Organization"]], this.DataTable.Columns[S.Name["Day_Start"]]
                                                                                , this.DataTable.Columns[S.Name["Day_End"]], this.DataTable.Columns[S.Name["UpdateBy"]]};
            // The organization list is cleared and refetched using the filter that
            // List_Pr_OrganizationID returns for day_start.
            if (DataSet.Tables[S.Name["PR_Item_Organization_List"]] != null)
            {
                DataSet.Tables[S.Name["PR_Item_Organization_List"]].Clear();
            }
            sql = ObjectQuery.SelectAllFromTableOneField(S.QN["PR_Item_Organization_List"]
                                                    , Pr_Item_Organization_List.List_Pr_OrganizationID(GARRERIAMain, day_start, 0)
                                                    , false);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, S.Name["PR_Item_Organization_List"]);
        }
        public override void RefreshDm()
        {
            DataTable tbl2 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, S.Name["PR_Item_Organization_List"], S.TableList);
        }
        /// <summary>
        /// Requires LoadData to have run first, because it reads the organization list table and
        /// calls DataTable.Rows.Find, which needs the primary key set there.
        /// </summary>
        public void Calculation()
        {
            foreach (DataRow item in DataSet.Tables[S.Name["PR_Item_Organization_List"]].Rows)
            {
                if (item.RowState != DataRowState.Detached)
                {
                    string parent = item[S.QN["Organization"]].ToString();
                    decimal bonuscy = 0;
                    decimal bonusfee = 0;
                    // Each organization triggers GetActualWorkingDays, which queries the database
                    // again, so the cost grows with the length of the list.
                    GetActualWorkingDays(parent, out bonuscy, out bonusfee);
                    // The lookup key is this item's PR_OrganizationID, the period dates and the
                    // user's organization ID in the UpdateBy slot. Its order must match the
                    // PrimaryKey columns set in LoadData.
                    DataRow rw = DataTable.Rows.Find(new object[4] { item[S.QN["PR_OrganizationID"]], this.day_start,
                        this.day_end, GARRERIAMain.UserInfo.OrganizationID});
                    if (rw != null)
                    {
                        rw[S.QN["BonusCY"]] = bonuscy;
                        rw[S.QN["BonusFee"]] = bonusfee;
                        ColumnQtyValueChanged(rw);
                    }
                    else
                    {
                        // New rows get only the organization, period, bonus inputs and UpdateDate
                        // here. ColumnQtyValueChanged then parses BonusRV and ActualWorkingDays,
                        // so those columns must already hold values.
                        DataRow drw = this.AddNew();
                        drw[S.QN["Organization"]] = parent;
                        drw[S.QN["Day_Start"]] = this.day_start;
                        drw[S.QN["Day_End"]] = this.day_end;
                        drw[S.QN["BonusCY"]] = bonuscy;
                        drw[S.QN["BonusFee"]] = bonusfee;
                        drw[S.QN["UpdateDate"]] = DateTime.Now;
                        ColumnQtyValueChanged(drw);
                        // Ends the row's edit so the values set above are committed to the row.
                        drw.EndEdit();
                    }
                }
            }
        }
       
        /// <summary>
        /// Derives BonusCYVal = round(BonusCY × BonusRV / 100 × ActualWorkingDays, 2) and
        /// BonusFeeVal = round(BonusCYVal / BonusFee, 10). For example, BonusCY 3, BonusRV 50 and
        /// ActualWorkingDays 20 give 3 × 50 / 100 × 20 = 30.00; with BonusFee 4, BonusFeeVal is
        /// 7.5.
        /// </summary>
        public void ColumnQtyValueChanged(DataRow row)
        {
            if (row.RowState != DataRowState.Detached)
            {
                // Values pass through ToString and decimal.Parse, so a DBNull in any of these four
                // columns becomes an empty string and throws a FormatException. Parsing also
                // follows the current culture's number format.
                decimal bonusfee = decimal.Parse(row[S.QN["BonusFee"]].ToString());
                decimal bonuscy = decimal.Parse(row[S.QN["BonusCY"]].ToString());
                decimal bonusrv = decimal.Parse(row[S.QN["BonusRV"]].ToString());
                decimal actualworking = decimal.Parse(row[S.QN["ActualWorkingDays"]].ToString());
                decimal bonuscyval = Functions.MathRoundDecimal((bonuscy * bonusrv / 100 * actualworking), 2);
                row[S.QN["BonusCYVal"]] = bonuscyval;
                // A zero fee stores 0 in BonusFeeVal instead of dividing by zero.
                if (bonusfee != decimal.Zero)
                {
                    row[S.QN["BonusFeeVal"]] = Functions.MathRoundDecimal((bonuscyval / bonusfee), 10);
                }
                else
                {
                    row[S.QN["BonusFeeVal"]] = 0;
                }
            }
        }
        /// <summary>
        /// Refills PR_List_Organization_Bonus from HRM_Organization_Bonus, with the Day_Start
        /// column compared against both date parameters using the &lt;= and &gt;= operators passed
        /// to the query builder.
        /// </summary>
        public void LoadDataActualWorkingDays(DateTime dayStart, DateTime dayEnd)
        {
            try
            {
                if (DataSet.Tables[S.Name["PR_List_Organization_Bonus"]] != null)
                {
                    DataSet.Tables[S.Name["PR_List_Organization_Bonus"]].Clear();
                }
                string sql = ObjectQuery.SelectOneFieldFromTableAnd3Field(S.Name["HRM_Organization_Bonus"]
                                                                , this.GARRERIAMain.BuildParameterName(S.Name["UpdateDate"])
                                                                , S.Name["Day_Start"], this.GARRERIAMain.BuildParameterName(S.Name["Day_Start"])
                                                                , "<="
                                                                , S.Name["Day_Start"], this.GARRERIAMain.BuildParameterName(S.Name["Day_End"])
                                                                , ">=");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, S.Name["Day_Start"], DbType.DateTime, dayStart);
                GARRERIAMain.DbMain.AddInParameter(cmd, S.Name["Day_End"], DbType.DateTime, dayEnd);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, S.Name["PR_List_Organization_Bonus"]);
            }
            catch (Exception err)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(err);
            }
        }
        /// <summary>
        /// Loads the whole HRM_Organization table into the DataSet on first use and keys it by
        /// organization. Later calls reuse that copy, so database changes made afterwards are not
        /// seen. Returns the row's Child_Organization_ID text, or an empty string when the ID is
        /// not found.
        /// </summary>
        public string GetIdNodeChild(object parent_organization_id)
        {
            if (DataSet.Tables["HRM_Organization"] == null)
            {
                string sqlOrg = "Select * from HRM_Organization ";
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlOrg), DataSet, "HRM_Organization");
                DataSet.Tables["HRM_Organization"].PrimaryKey = new DataColumn[] { DataSet.Tables["HRM_Organization"].Columns[S.QN["Organization"]] };
            }
            string child_org = string.Empty;
            var drFind = DataSet.Tables["HRM_Organization"].Rows.Find(parent_organization_id);
            if (drFind != null)
            {
                child_org = drFind["Child_Organization_ID"].ToString();
            }
            return child_org;
        }
        /// <summary>
        /// Returns the ActualWorkingDays value of one attendance row, or 0 when no row qualifies.
        /// </summary>
        public decimal GetDayTotalInMonth(DateTime day_start, DateTime day_end, string salary_type_id, string pr_organization_id)
        {
            decimal day_total_working = 0;
            // The attendance list is loaded on the first call and reloaded whenever the dates
            // differ from those it was last loaded for.
            if (DataSet.Tables[S.Name["PR_List_Organization_Bonus"]] == null
                || list_day_start != day_start || list_day_end != day_end)
            {
                this.LoadDataActualWorkingDays(day_start, day_end);
                list_day_start = day_start;
                list_day_end = day_end;
            }
            // In child mode the first non-detached row wins whatever pr_organization_id is.
            if (isOrgChild)
            {
                foreach (DataRow rw in DataSet.Tables[S.Name["PR_List_Organization_Bonus"]].Rows)
                {
                    if (rw.RowState != DataRowState.Detached)
                    {
                        day_total_working = Convert.ToDecimal(rw[S.QN["ActualWorkingDays"]]);
                        break;
                    }
                }
            }
            else
            {
                foreach (DataRow rw in DataSet.Tables[S.Name["PR_List_Organization_Bonus"]].Rows)
                {
                    if (rw.RowState != DataRowState.Detached)
                    {
                        // Builds a comma-separated candidate list: the row's own organization,
                        // then its child text with semicolons removed. pr_organization_id is
                        // checked against that list, and the first row whose list contains it
                        // supplies the result.
                        string child_org = GetIdNodeChild(rw[S.QN["Organization"]]);
                        child_org = child_org.Replace(";", "");
                        child_org = rw[S.QN["Organization"]].ToString() + "," + child_org;
                        if (Functions.InListAbsolute(pr_organization_id, child_org))
                        {
                            day_total_working = Convert.ToDecimal(rw[S.QN["ActualWorkingDays"]]);
                            break;
                        }
                    }
                }
            }
            return day_total_working;
        }
        /// <summary>
        /// Counts the period's stored bonus rows that qualify and sums their BonusByDays. A row
        /// qualifies when its UpdateDate is before the first day of day_start's month, its
        /// organization's attendance total is at least 1 and its timekeeping index is at least 100.
        /// For example, three rows where two qualify with BonusByDays 2 and 3 give bonuscy 2 and
        /// bonusfee 5.
        /// </summary>
        private void GetActualWorkingDays(string row, out decimal bonuscy, out decimal bonusfee)
        {
            bonuscy = 0;
            bonusfee = 0;
            string sql = string.Empty;
            DbCommand cmd = null;
            sql = ObjectQuery.SelectAllFromTableAnd3Field(S.QN["Organization"], this.TableName,
                                        S.Name["Day_Start"], GARRERIAMain.DbMain.BuildParameterName(S.Name["Day_Start"]),
                                        S.Name["Day_End"], GARRERIAMain.DbMain.BuildParameterName(S.Name["Day_End"]), "and", string.Empty);
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, S.Name["Day_Start"], DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, S.Name["Day_End"], DbType.DateTime, day_end);
            // The result table is cleared before reloading so rows from an earlier call do not
            // pile up.
            if (DataSet.Tables.IndexOf(S.Name["PR_List_Organization_Bonus_Value"]) >= 0)
            {
                DataSet.Tables[S.Name["PR_List_Organization_Bonus_Value"]].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, S.Name["PR_List_Organization_Bonus_Value"]);
            foreach (DataRow rw in DataSet.Tables[S.Name["PR_List_Organization_Bonus_Value"]].Rows)
            {
                if (rw.RowState != DataRowState.Detached)
                {
                    // Called once per row, but the attendance list is only refetched when the
                    // dates change, so repeated calls reuse the cached table.
                    decimal organizationdayTotal = this.GetDayTotalInMonth(day_start, day_end, S.Name["SALARY_NET"],
                                                                            rw[S.Name["Organization"]].ToString());
                   // UpdateDate goes through text and DateTime.Parse, so a DBNull there throws a
                   // FormatException.
                   DateTime DayCreate = DateTime.Parse(rw[S.QN["UpdateDate"]].ToString());
                   // Today here is the first day of the period's month, not the current date; a
                   // row qualifies only if it was last updated before that day.
                   DateTime Today = new DateTime(day_start.Year, day_start.Month,01);
                   string sqlGET_TIMEKEEPING_INDEX = S.Name["GET_TIMEKEEPING_INDEX"];
                   // The function call text is assembled from StringBase fragments and ObjectQuery
                   // helpers, and its Organization and ForMonth arguments are bound as parameters
                   // below.
                   sqlGET_TIMEKEEPING_INDEX += S.OWNER + S.PostFix + ObjectQuery.SelectAllFromTableAnd3Field(S.Name["GET_TIMEKEEPING_INDEX"], S.SysObject, S.Name["name"], S.TQ + sqlGET_TIMEKEEPING_INDEX + S.TQ, S.Name["type"], S.FunctionPrefix, S.EQUAL, string.Empty);
                   sqlGET_TIMEKEEPING_INDEX = ObjectQuery.SelectAllFromFunction2Field(
                                                     sqlGET_TIMEKEEPING_INDEX, S.P + S.Name["Organization"] + ","
                                                                            + S.P + S.Name["ForMonth"]);
                    DbCommand CommandGET_TIMEKEEPING_INDEX = GARRERIAMain.DbMain.GetSqlStringCommand(sqlGET_TIMEKEEPING_INDEX);
                    GARRERIAMain.DbMain.AddInParameter(CommandGET_TIMEKEEPING_INDEX, S.Name["Organization"]
                                            , DbType.String, rw[S.Name["Organization"]].ToString());
                    GARRERIAMain.DbMain.AddInParameter(CommandGET_TIMEKEEPING_INDEX, S.Name["ForMonth"]
                                            , DbType.DateTime, day_start);
                    var UnitIndex = GARRERIAMain.DbMain.ExecuteScalar(CommandGET_TIMEKEEPING_INDEX);
                    // A null or DBNull scalar counts as index 0, which fails the test of at least
                    // 100.
                    decimal Index = S.ZERO;
                    if (UnitIndex != DBNull.Value && UnitIndex != null) { Index = Convert.ToDecimal(UnitIndex); }
                    else { Index = S.ZERO; }
                    if ((Today.CompareTo(DayCreate) > 0) && (organizationdayTotal >= 1 && Index >= 100))
                    {
                        bonuscy += 1;
                        // A DBNull BonusByDays adds nothing to the fee total.
                        bonusfee += rw[S.Name["BonusByDays"]] == DBNull.Value ? decimal.Zero : decimal.Parse(rw[S.Name["BonusByDays"]].ToString());
                    }
                }
                
            }
            // bonuscy is never returned as 0. With no qualifying row it becomes 1 while bonusfee
            // stays 0, and ColumnQtyValueChanged then sets BonusFeeVal to 0.
            if (bonuscy == decimal.Zero)
            {
                bonuscy = 1;
            }
        }
    }
}

/*
 * Keeps a line preparation plan list from the database in a DataTable and writes chosen rows of it
 * to a stored procedure, one call per row. The constructors set an id-check flag from a resource
 * value, then run LoadFields and LoadData in an order that depends on the overload. LoadData
 * builds its query from the public filter fields (Start, End, Line_Id, Plan_code), so callers set
 * those fields and call LoadData again to refresh. LoadEmptyData is the only method here that also
 * calls LoadOtherDm to fill the lookup tables. UpdateSelected sends the selected rows inside the
 * caller's transaction, which it commits or rolls back itself.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_Line_PMS : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Khởi tạo đối tượng
        /// </summary>
        /// <param name="ftsmain">Biến hệ thống</param>
        public Mes_Line_PMS(GARRERIAMain ftsmain)
        : base(ftsmain, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslist)
        {
            // Runs LoadData while every filter field still holds its default: Start is
            // DateTime.MinValue and Line_Id and Plan_code are null. A null string is not equal to
            // string.Empty, so the line and plan filters are both added with null parameter
            // values.
            this.IsCheckId = (Comon.ToInt32(GARRERIA.HRMBusiness.Properties.Resources.CheckId) != 0);
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// Khởi tạo đối tượng
        /// </summary>
        /// <param name="ftsmain">Biến hệ thống</param>
        /// <param name="isEmpty">Là tham số có nạp cấu trúc hay không?</param>
        public Mes_Line_PMS(GARRERIAMain ftsmain, bool isEmpty)
        : base(ftsmain, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslist)
        {
            // This overload reads its id-check flag from a different resource than the first
            // constructor. The resource text is converted to a number, and any nonzero value turns
            // the check on.
            this.IsCheckId = (Comon.ToInt32(GARRERIA.HRMBusiness.Properties.Resources.CheckCancelReasonId) != 0);
            // With isEmpty true no data is read and only the field list is built. The caller must
            // then load rows itself, for example through LoadEmptyData.
            if (!isEmpty)
            {   
                // Unlike the first constructor, data is read here before LoadFields runs, so
                // FieldCollection and ExcludedFieldList are not yet set while LoadData executes.
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Khởi tạo đối tượng
        /// </summary>
        /// <param name="ftsmain">Biến hệ thống</param>
        /// <param name="isEmpty">Có nạp cấu trúc hay không?</param>
        /// <param name="NoDanhmuc">Không gọi Nạp Danh mục</param>
        public Mes_Line_PMS(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
        : base(ftsmain, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslist, NoDanhmuc)
        {
            // NoDanhmuc is passed to the base constructor. LoadOtherDm reads it later, and when it
            // is set, no lookup tables are loaded.
            this.IsCheckId = (Comon.ToInt32(GARRERIA.HRMBusiness.Properties.Resources.HrmCheckCancelReasonIdnew) != 0);
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Start and End bound the date range of LoadData and are sent to it as formatted strings.
        /// Start also decides whether the date filter is added: the filter is applied only when
        /// Start is not DateTime.MinValue.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        /// <summary>
        /// Filters LoadData by line. Both null and any non-empty value add the filter, and only
        /// string.Empty leaves it out.
        /// </summary>
        public string Line_Id;
        public string Shift_Id;
        public string Product_Code;
        public string Pr_Org_Id;
        public string Factory_Id;
        public bool Is_Import;
        public string mPr_Organization_Id;
        /// <summary>
        /// Filters LoadData by plan. It follows the same rule as Line_Id: only string.Empty skips
        /// the filter, and the value is always sent as a parameter.
        /// </summary>
        public string Plan_code;
        string _andonplanstart;
        /// <summary>
        /// A plain get/set wrapper around _andonplanstart. No method in this class reads or writes
        /// it.
        /// </summary>
        public string ANDON_PLAN_START
        {
            set
            {
                _andonplanstart = value;
            }
            get
            {
                return _andonplanstart;
            }
        }

        /// <summary>
        /// Nạp trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not add the
            // fields twice.
            this.FieldCollection = new List<FieldInfo>();
            // Each entry asks the field manager for one column of this table, with its database
            // type. All of them are fixed-length ANSI strings except the product code and
            // operation point (String), the quantity (Decimal) and the three time columns
            // (DateTime).
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.Id__c, DbType.AnsiStringFixedLength));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.LinePrId__c, DbType.AnsiStringFixedLength));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.ShiftCode__c, DbType.AnsiStringFixedLength));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.Line_Id, DbType.AnsiStringFixedLength));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.Product_Code, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.ModelId__c, DbType.AnsiStringFixedLength));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.WipFrom, DbType.AnsiStringFixedLength));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.TechReq__c, DbType.AnsiStringFixedLength));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.OperationTechReport, DbType.AnsiStringFixedLength));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.OperationPhoto4, DbType.AnsiStringFixedLength));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.OperationPhoto3, DbType.AnsiStringFixedLength));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.Qty, DbType.Decimal));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.OperationPoint, DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.StartTime, DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.EndTime, DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.Properties.Resources.ShiftDay, DbType.DateTime));
            // Takes the excluded-field list from a resource that belongs to a different business
            // object's name. It is assigned as one value and is not derived from the list above.
            this.ExcludedFieldList = GARRERIA.HRMBusiness.Properties.Resources.Line_Preparation_ProductExcludedFieldList;
        }

        /// <summary>
        /// Nạp bản ghi rỗng
        /// </summary>
        public override void LoadEmptyData()
        {
            // Runs the resource command as it is, with no parameters. The result is whatever that
            // query returns, used as the table's structure.
            string cmdText = GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmse;
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // Clearing the existing table first stops LoadDataSet from adding the new rows to the
            // old ones in the same named table.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are loaded only on this path. LoadData does not call LoadOtherDm.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Nạp các dữ liệu khác
        /// </summary>
        public override void LoadOtherDm()
        {
            // NoDanhmuc comes from the base class, and the third constructor sets it. When it is
            // true, this method does nothing.
            if (!NoDanhmuc)
            {
                // DataTableCollection.IndexOf returns -1 when the table is not in the DataSet.
                // Each lookup is loaded only when the table's index is below the configured
                // threshold. The comparison is repeated for each of the five lookups.
                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.Properties.Resources.HrmTeamlist) < Comon.ToInt32(GARRERIA.HRMBusiness.Properties.Resources.TableIndex))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.Properties.Resources.HrmTeamlist, GARRERIA.HRMBusiness.Properties.Resources.HrmTeamCode, GARRERIA.HRMBusiness.Properties.Resources.Team_name);
                }

                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinelist) < Comon.ToInt32(GARRERIA.HRMBusiness.Properties.Resources.TableIndex))
                {
                    // Uses the line code as key but the team name resource as the display column.
                    // The other lookups pair their own code and name columns instead.
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinelist, GARRERIA.HRMBusiness.Properties.Resources.HrmLineCode, GARRERIA.HRMBusiness.Properties.Resources.Team_name);
                }
                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinelistNew) < Comon.ToInt32(GARRERIA.HRMBusiness.Properties.Resources.TableIndex))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinelistNew, GARRERIA.HRMBusiness.Properties.Resources.HrmCode, GARRERIA.HRMBusiness.Properties.Resources.HrmName);
                }
                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.Properties.Resources.HrmEmpTimeList) < Comon.ToInt32(GARRERIA.HRMBusiness.Properties.Resources.TableIndex))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.Properties.Resources.HrmEmpTimeList, GARRERIA.HRMBusiness.Properties.Resources._Code, GARRERIA.HRMBusiness.Properties.Resources.Team_name);
                }
                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmsRelatedList) < Comon.ToInt32(GARRERIA.HRMBusiness.Properties.Resources.TableIndex))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmsRelatedList, GARRERIA.HRMBusiness.Properties.Resources.HrmCode, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmsRelatedName);
                }
            }
        }


        #region "DbMethod"

        /// <summary>
        /// Nạp dữ liệu Id
        /// </summary>
        public override void LoadData()
        {
            // Starts from the base query text. Each GetComboFilter call below returns a new
            // command text that adds one more condition to it.
            string sqlCommand = GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslisteNew;
            if (this.Start != DateTime.MinValue)
            {
                // Adds the date condition only when Start has been set. The From/To date
                // parameters are added further down in every case, so the command always carries
                // them.
                sqlCommand = GARRERIAMain.GetComboFilter(sqlCommand, GARRERIA.HRMBusiness.Properties.Resources.FromDate, GARRERIAMain.GetComboListCondition(GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistdt), GARRERIA.HRMBusiness.Properties.Resources.T);
            }
            if (!(Line_Id == string.Empty))
            {
                sqlCommand = GARRERIAMain.GetComboFilter(sqlCommand, GARRERIA.HRMBusiness.Properties.Resources.LineId, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistgId);
            }
            if (Plan_code != string.Empty)
            {
                sqlCommand = GARRERIAMain.GetComboFilter(sqlCommand, GARRERIA.HRMBusiness.Properties.Resources.Plan_code, GARRERIA.HRMBusiness.Properties.Resources.Plan_code);
            }
            // This id filter is added on every call, whatever the other fields hold. The same
            // parameter name is also filled with Line_Id further down, so the line value reaches
            // the query either way.
            sqlCommand = GARRERIAMain.GetComboFilter(sqlCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistgId, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistgId);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Both dates are formatted with the same resource format. If End was never set, it is
            // sent as DateTime.MinValue formatted that way.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistdt, DbType.String, Start.ToString(GARRERIA.HRMBusiness.Properties.Resources._D));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.Todate, DbType.String, End.ToString(GARRERIA.HRMBusiness.Properties.Resources._D));
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistgId, DbType.AnsiStringFixedLength, Line_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.Plan_code, DbType.AnsiStringFixedLength, Plan_code);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // Loads the rows into the DataSet under this object's table name, replacing the rows
            // cleared just above.
            GARRERIAMain.DbMain.LoadDataSet(
                dbCommand,
                this.DataSet,
                this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            // AcceptChanges marks every loaded row as Unchanged. Without it, freshly read rows
            // would count as pending inserts when the object later works out what has changed.
            this.DataTable.AcceptChanges();
        }
        /// <summary>
        /// Cập nhật danh sách các dứ liệu được chọn có trong transcontrol
        /// </summary>
        public void UpdateSelected(DbTransaction tran, List<DataRow> selectedRows)
        {
            try
            {
                // An empty or null selection returns before the commit, so the caller's
                // transaction is left open and the caller must end it.
                if (selectedRows == null || selectedRows.Count == 0)
                {
                    return;
                }

                foreach (DataRow drtemp in selectedRows)
                {
                    #region giá trị
                    // Values are read by column name from each row. A DBNull in the quantity or in
                    // any of the three date columns makes Convert throw InvalidCastException,
                    // which reaches the general catch and rolls back the whole batch.
                    string id = drtemp[GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistgId].ToString();
                    string line_id = drtemp[GARRERIA.HRMBusiness.Properties.Resources.Line_Id].ToString();
                    string shiftcode = drtemp[GARRERIA.HRMBusiness.Properties.Resources.ShiftCode__c].ToString();
                    decimal qty = Convert.ToDecimal(drtemp[GARRERIA.HRMBusiness.Properties.Resources.Qty]);
                    string operationport = drtemp[GARRERIA.HRMBusiness.Properties.Resources.OperationPoint].ToString();
                    DateTime start = Convert.ToDateTime(drtemp[GARRERIA.HRMBusiness.Properties.Resources.StartTime]);
                    DateTime end = Convert.ToDateTime(drtemp[GARRERIA.HRMBusiness.Properties.Resources.EndTime]);
                    DateTime shiftday = Convert.ToDateTime(drtemp[GARRERIA.HRMBusiness.Properties.Resources.ShiftDay]);

                    // Start and end times are sent as strings in the format kept in the resource,
                    // not as DateTime parameters.
                    string start4 = start.ToString(GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_S);
                    string end5 = end.ToString(GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_S);
                    // When the shift day's hour is below the configured cutoff, the report date is
                    // moved by the configured number of days. Otherwise the shift day is used
                    // unchanged. The chosen date is then formatted with the same date format that
                    // LoadData uses.
                    DateTime defaultDate2 = (shiftday.Hour < Comon.ToInt32(GARRERIA.HRMBusiness.Properties.Resources.Number6)) ? shiftday.AddDays(Comon.ToDouble(GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistTableIndex)) : shiftday;
                    string fromdate4 = defaultDate2.ToString(GARRERIA.HRMBusiness.Properties.Resources._D);
                    #endregion

                    // A new stored procedure command is built for each row, so each call carries
                    // only that row's parameter values.
                    DbCommand dbCommand = GARRERIAMain.DbMain.GetStoredProcCommand(GARRERIA.HRMBusiness.Properties.Resources.HrmRendaraMesProductionLineDailyReportUsp);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.ShareBusiness.Properties.Resources.HrmMesResourceCalcLoaddt, DbType.String, id);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName, DbType.String, fromdate4);
                    // These report parameters are always sent as empty strings. The row supplies
                    // only the id, date, operation point, times, line, shift code and quantity.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_End, DbType.String, "");
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_End2, DbType.String, "");
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_End3, DbType.String, "");
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_CA, DbType.String, "");
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_SX, DbType.String, "");
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_TL, DbType.String, "");
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_DTNGD1, DbType.String, "");
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_YCItem, DbType.String, operationport);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_YCStart, DbType.String, start4);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.HrmMesLinePmslistName_YCEnd, DbType.String, end5);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.YCLine, DbType.String, line_id);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.YCSchedule, DbType.String, shiftcode);
                    // The decimal quantity is bound under DbType.String, so the provider converts
                    // it to text when the command runs.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIA.HRMBusiness.Properties.Resources.Qty, DbType.String, qty);

                    // With a null transaction, each row's procedure call runs on its own. A
                    // failure on one row then leaves the earlier rows written.
                    if (tran != null)
                    {
                        dbCommand.Transaction = tran;
                    }

                    int kq = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                }

                if (tran != null)
                {
                    // Commits once, after every row has run, so either all rows are kept or, on a
                    // general failure, none are. After this call the caller must not commit or
                    // roll back the same transaction again.
                    tran.Commit();
                }
            }
            catch (GARRERIAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // A general failure rolls back the caller's transaction before rethrowing, so no
                // row from this batch is kept. A GARRERIAException is rethrown above without a
                // rollback, leaving the transaction open for the caller to end.
                if (tran != null)
                {
                    // Rolls back only when a transaction was supplied, then rethrows so the caller
                    // sees the original exception.
                    tran.Rollback();
                }

                throw ex;
            }
        }
        #endregion
    }
}

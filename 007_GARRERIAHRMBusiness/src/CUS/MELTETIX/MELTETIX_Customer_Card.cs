/*
 * Loads, filters and describes the customer-card rows of one table through the ObjectBase data
 * layer. The constructor loads rows unless an empty object is requested, then always builds the
 * field list. LoadData builds its SELECT from the public filter fields (Is_Manager, Status,
 * Day_Start, Day_End, Customer_Id), so they must be set before it runs. When the constructor calls
 * LoadData, those fields still hold their defaults. LoadOtherDm adds lookup tables to the shared
 * DataSet once each, and LoadEmptyData reads the whole table before calling it.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public partial class MELTETIX_Customer_Card : ObjectBase
    {
        public MELTETIX_Customer_Card(GARRERIAMain garreriaMain, bool isEmpty, bool noDanhmuc) : 
            base(garreriaMain, P_MELTETIX_Customer_Card, noDanhmuc)
        {
            // Here the filter fields are still at their defaults: Is_Manager is false and
            // Customer_Id is empty, so LoadData takes the Condittion branch.
            if(!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each column is registered with its DbType so the field manager can describe it; the
            // order of the Add calls is the order of the collection.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MENUID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, NGAY, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CH_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, EMPLOYEE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ORG_LV, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MUA_BAN_HANG, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TINH_TRANG, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TINH_TRANG_NV, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, MO_TA, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, VIEC_CAN_LAM_TIEP, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HEN_LAN_SAU, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CHUC_VU, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RESULT, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TEN_DAY_DU, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SDT_LIEN_HE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SDT_PHU, DbType.String, false));
            // MENUID is registered above and is also the value given to ExcludedFieldList.
            ExcludedFieldList = MENUID;
        }
        public override void LoadOtherDm()
        {
            // The noDanhmuc constructor flag is passed to the base; when it is set, no lookup
            // tables are added.
            if(!NoDanhmuc)
            {
                // Each lookup is loaded only if the DataSet has no table of that name yet, so
                // repeated calls reuse what is already there.
                if (DataSet.Tables.IndexOf(D_CH.D_CH) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, D_CH.D_CH, MAINID, MAINID);
                }
                if(DataSet.Tables.IndexOf(P_EMPLOYEE.P_EMPLOYEE) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, P_EMPLOYEE.P_EMPLOYEE, MAINID, MAINID);
                }
                if (DataSet.Tables.IndexOf(MELTETIX_RESULT.TableName) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MELTETIX_RESULT.TableName, MAINID, MAINID);
                }
                // Statuses come from MELTETIX_Status.GetAllStatus, not a table reference. They are
                // copied into a table keyed by MAINID. An empty list still adds an empty table, so
                // it is not rebuilt on later calls.
                if (DataSet.Tables.IndexOf(MELTETIX_STATUS.P_MELTETIX_STATUS) < 0)
                {
                    List<ItemCombobox> allStatus = MELTETIX_Status.GetAllStatus(GARRERIAMain);
                    DataTable dt = new DataTable();
                    dt.TableName = MELTETIX_STATUS.P_MELTETIX_STATUS;
                    // Columns added by name alone default to string type, so status ids are stored
                    // as text.
                    DataColumn ID = dt.Columns.Add(MAINID);
                    DataColumn NAME = dt.Columns.Add(NAMECOLUMN);
                    foreach (ItemCombobox status in allStatus)
                    {
                        DataRow row = dt.NewRow();
                        row[ID.ColumnName] = status.Id;
                        row[NAME.ColumnName] = status.Name;
                        dt.Rows.Add(row);
                    }
                    // DataSet.Tables.Add throws on a duplicate table name, which the IndexOf check
                    // above prevents.
                    DataSet.Tables.Add(dt);
                }
                if(DataSet.Tables.IndexOf(D_HR_FAMILY.TABLENAME) < 0)
                {
                    // Only family rows whose PROMPT column equals the literal "NguoiGioiThieuKH"
                    // are loaded, giving a condition such as PROMPT = 'NguoiGioiThieuKH'.
                    string condition = String.Format("{0} = '{1}'", PROMPT, "NguoiGioiThieuKH");
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, D_HR_FAMILY.TABLENAME, MAINID, MAINID, condition);
                }
            }
        }
        public override void LoadEmptyData()
        {
            // No WHERE clause is added, so every row of the table is read before the lookups are
            // attached.
            string sql = string.Format(@"SELECT * FROM {0}", TableName);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        /// <summary>
        /// Filter inputs read by LoadData. Set them before calling it, because the query text
        /// depends on them.
        /// </summary>
        public string Customer_Id = string.Empty;
        public string Status = string.Empty;
        public DateTime Day_Start;
        public DateTime Day_End;
        public bool Is_Manager;
        public override void LoadData()
        {
            string sql = "";
            if (Is_Manager)
            {
                // The MASTER source is formatted into the SELECT template. The six pieces are then
                // joined in this order with no separators added, so the date range depends on the
                // text each piece carries.
                sql = String.Format(CAL_SQLConstant.SELECT, O_MELTETIX_CUSTOMER_CARD.MASTER);
                string[] subDatas = new string[6];
                subDatas[0] = sql;
                subDatas[1] = LVL_1 + String.Empty;
                subDatas[2] = Functions.ParseDate(Day_Start);
                subDatas[3] = NGAY;
                subDatas[4] = Functions.ParseDate(Day_End);
                subDatas[5] = NGAY;
                sql = String.Concat(subDatas);
                // An empty Status adds no status filter. Otherwise the value is bound as a
                // parameter, not pasted into the SQL.
                if (!String.Equals(Status, String.Empty))
                {
                    sql = String.Concat(sql, " AND (", TINH_TRANG, " = @", TINH_TRANG);
                    // For WAITTING or CHECK, rows with no status also match, producing " AND
                    // (TINH_TRANG = @TINH_TRANG OR TINH_TRANG IS NULL) " with the constants'
                    // values substituted.
                    if(String.Equals(Status, MELTETIX_Status.WAITTING) || String.Equals(Status, MELTETIX_Status.CHECK))
                    {

                        sql = String.Format("{0} OR {1} IS NULL", sql, TINH_TRANG);
                    }
                    sql = String.Concat(sql, ") ");
                }
            }
            else if(String.Equals(Customer_Id, String.Empty) || !String.Equals(Condittion, String.Empty))
            {
                sql = String.Format(CAL_SQLConstant.SELECT, Condittion);
            }
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both parameters are added on every path, whether or not the SQL references them.
            // Customer_Id is bound under the EMPLOYEE_ID parameter name.
            GARRERIAMain.DbMain.AddInParameter(command, TINH_TRANG, DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(command, EMPLOYEE_ID, DbType.String, Customer_Id);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            // DataTable is pointed at the table just filled, so later field operations see these
            // rows.
            DataTable = DataSet.Tables[TableName];
        }
    }
}

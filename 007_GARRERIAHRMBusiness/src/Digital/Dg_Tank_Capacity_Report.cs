/*
 * Loads, edits and saves rows of a tank report table held in the inherited DataSet. The
 * constructors call LoadFields and LoadData in different orders. LoadData builds its query from
 * CreateSelectSqlString and adds a date range only when both Start and End are set. LoadOtherDm
 * and Get_Dm_Update put lookup tables into the same DataSet. New rows come from AddNew, and
 * UpdateDataTran writes all pending row changes inside the caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Dg_Tank_Capacity_Report
    /// </summary>
    public class Dg_Tank_Capacity_Report : ObjectBase
    {
        /// <summary>
        /// Lower bound for LoadData's Fr__TimeWork filter, used only when both this and End are
        /// later than 1900-01-01. Left at its default of DateTime.MinValue, no date filter is
        /// applied.
        /// </summary>
        public DateTime Start;

        /// <summary>
        /// Upper bound for LoadData's Fr__TimeEnd filter. If it stays at DateTime.MinValue while
        /// Start is set, neither date condition is added.
        /// </summary>
        public DateTime End;

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Dg_Tank_Capacity_Report(GARRERIAMain ftsmain)
            : base(ftsmain, "Dg_Tank_Capacity_Report")
        {
            LoadFields();
            // Start and End still hold DateTime.MinValue here, so this first load always runs
            // without the date filter.
            LoadData();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Dg_Tank_Capacity_Report(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc)
            : base(ftsmain, "Dg_Tank_Capacity_Report", nodanhmuc)
        {
            // Data is loaded only when isEmpty is true, and it is loaded before LoadFields runs,
            // which is the reverse of the first constructor.
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        public Dg_Tank_Capacity_Report(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Dg_Tank_Capacity_Report")
        {
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion Constructor

        #region Overrides of EditObject

        /// <summary>
        /// Hàm khởi tạo các trường cho bảng
        /// </summary>
        public override void LoadFields()
        {
            // A new list is built on every call, so calling this again replaces the field set
            // instead of adding to it.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr__TimeWork", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr__TimeEnd", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AllHours", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CompactionHours", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tank1", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tank2", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tank3", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tank4", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tank_Capacity", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tank_Fuel_Uesd", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tank_Fuel_Saving", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tank_Fuel_Ratio_Consumption", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdatedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Location", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ModifiedBy", DbType.Guid, false));
            // Holds exactly the names registered above, comma-separated, and is passed to the
            // insert and update command builders in UpdateDataTran.
            ExcludedFieldList =
                "Id,Code,Fr__TimeWork,Fr__TimeEnd,AllHours,CompactionHours,Tank1,Tank2,Tank3,Tank4,Tank_Capacity,Tank_Fuel_Uesd,Tank_Fuel_Saving,Tank_Fuel_Ratio_Consumption,CreatedDate,UpdatedDate,Location,ModifiedBy";
        }

        #region Các hàm sử dụng trực tiếp cho lớp này

        private string GetFullSelect()
        {
            // With no format arguments, string.Format returns the literal unchanged, so this is
            // fixed text used as the select list.
            return string.Format("Dg_Tank_Capacity_Report");
        }

        private string CreateSelectSqlString(string searchOpt = "")
        {
            if (string.IsNullOrEmpty(searchOpt))
            {
                searchOpt = GetFullSelect();
            }
            // With an empty searchOpt the parts join to "SELECT Dg_Tank_Capacity_Report from " +
            // TableName + " where 1=1".
            string[] chuoi = new string[5];

            chuoi[0] = "SELECT ";
            chuoi[1] = searchOpt;
            chuoi[2] = " from ";
            chuoi[3] = TableName;
            // The always-true condition lets LoadData append " and ..." clauses without checking
            // whether a WHERE clause already exists.
            chuoi[4] = " where 1=1";
            return string.Concat(chuoi);
        }

        #endregion Các hàm sử dụng trực tiếp cho lớp này

        /// <summary>
        /// Hàm add dữ liệu hệ thống vào bảng
        /// </summary>
        public override void LoadData()
        {
            //Xử lý sàng lọc những dòng hợp lệ
            var strSELECT = StringManager.GetString("Select", CreateSelectSqlString(""));

            // Both bounds must be set. For example, if only Start has been assigned, End is still
            // DateTime.MinValue, the test fails, and the unfiltered query is used.
            if (Start > new DateTime(1900, 1, 1) && End > new DateTime(1900, 1, 1))
            {
                string[] dataString = new string[6];
                dataString[0] = strSELECT;
                dataString[1] = " and Fr__TimeWork >= ";
                // The placeholder names come from BuildParameterName so they match the parameters
                // "Start_Date" and "End_Date" added to the command below.
                dataString[2] = GARRERIAMain.BuildParameterName("Start_Date");
                dataString[3] = " and Fr__TimeEnd <= ";
                dataString[4] = GARRERIAMain.BuildParameterName("End_Date");
                dataString[5] = " ";

                strSELECT = string.Concat(dataString);
            }

            strSELECT = StringManager.GetString(strSELECT, "Query");
            var dbCommand = GARRERIAMain.DBFTSERP.GetSqlStringCommand(strSELECT);
            // Both parameters are added even when the date clause was skipped, so the command
            // carries them whether or not the SQL text refers to them.
            GARRERIAMain.DBFTSERP.AddInParameter(dbCommand, "Start_Date", DbType.DateTime, Start);
            GARRERIAMain.DBFTSERP.AddInParameter(dbCommand, "End_Date", DbType.DateTime, End);

            // Existing rows are cleared so that rows from an earlier load do not stay next to the
            // newly loaded ones. On the first load DataTable may still be null.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DBFTSERP.LoadDataSet(dbCommand, DataSet, TableName);
        }

        /// <summary>
        /// Add danh mục khi load
        /// </summary>
        public override void LoadOtherDm()
        {
            // Lookup tables are skipped entirely when the object was built with nodanhmuc set.
            if (NoDanhmuc == false)
            {
                // Each table is loaded only if the DataSet does not hold it yet, so repeated calls
                // do not reload data already present.
                if (DataSet.Tables.IndexOf("DM_LOCATION") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_LOCATION", "LOCATION_ID,LOCATION_NAME", "ACTIVE=1");
                }
                if (DataSet.Tables.IndexOf("DM_TANK") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TANK", "TANK_ID,TANK_NAME", "1=1");
                }
                if (DataSet.Tables.IndexOf("DM_EMPLOYEE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EMPLOYEE", "EMPLOYEE_ID,EMPLOYEE_NAME", "ACTIVE=1");
                }
            }
        }

        #endregion Overrides of EditObject

        #region Overrides of ObjectBase

        /// <summary>
        ///Hàm định nghĩa tường minh để cập nhật dữ liệu thay đổi
        /// </summary>
        public void UpdateDataTran(DbTransaction tran)
        {
            try
            {
                // Pending edits on valid rows are committed first, so their current values are the
                // ones the generated commands send.
                EndEditRow();
                // The insert, update and delete commands are all built from the same DataTable and
                // run inside the caller's transaction tran.
                GARRERIAMain.DBFTSERP.UpdateDataSet(DataSet, TableName,
                    GARRERIAMain.DBFTSERP.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
                    GARRERIAMain.DBFTSERP.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
                    GARRERIAMain.DBFTSERP.CreateDeleteCommand(TableName, DataTable, IdField), tran);

                // The Site_Datalog table is written only when data logging is on and the system
                // runs in multi-site mode. Both writes share the same transaction.
                if (IsDataLog)
                {
                    if (GARRERIAMain.IsMultiSite)
                    {
                        GARRERIAMain.DBFTSERP.UpdateTable(mDataLog,
                            GARRERIAMain.DBFTSERP.CreateInsertCommand("Site_Datalog", mDataLog, "Id"),
                            GARRERIAMain.DBFTSERP.CreateUpdateCommand("Site_Datalog", mDataLog, "Id", "Id"),
                            GARRERIAMain.DBFTSERP.CreateDeleteCommand("Site_Datalog", mDataLog, "Id"),
                            tran);
                    }
                }
                // Marks every row unchanged only after all writes succeed. On failure this line is
                // not reached, so the rows keep their Added, Modified or Deleted states.
                DataSet.Tables[TableName].AcceptChanges();
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("UpdateDataTran", ex);
                GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);
                // After the error is logged and handled, it is rethrown so the caller sees the
                // failure and can act on its transaction.
                throw;
            }
        }

        /// <summary>
        /// Hàm kết thúc chỉnh sửa các dòng hợp lệ
        /// </summary>
        public void EndEditRow()
        {
            foreach (DataRow r in DataTable.Rows)
            {
                // Only rows that pass IsValidRow have their edit ended. Other rows stay in edit
                // mode and keep their proposed values.
                if (IsValidRow(r))
                {
                    r.EndEdit();
                }
            }
        }

        /// <summary>
        /// Nạp danh mục khi cập nhật
        /// </summary>
        public void Get_Dm_Update()
        {
            // Unlike LoadOtherDm, this method ignores NoDanhmuc and adds DM_DEVICE and DM_MACHINE
            // but not DM_EMPLOYEE. A DM_TANK already loaded with two columns is not reloaded with
            // "*".
            if (DataSet.Tables.IndexOf("DM_LOCATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_LOCATION", "LOCATION_ID,LOCATION_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_TANK") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TANK", "*", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_DEVICE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DEVICE", "*", "1=1");
            }
            if (DataSet.Tables.IndexOf("DM_MACHINE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MACHINE", "*", "1=1");
            }
        }

        /// <summary>
        /// Hàm khởi tạo giá trị mặc định
        /// </summary>
        public override DataRow AddNew()
        {
            //Thêm mới một dòng mới
            DataRow r = DataTable.NewRow();
            // Each new row gets a fresh Guid key, which IdField-based update and delete commands
            // can later match on.
            r["Id"] = Guid.NewGuid();
            r["Code"] = string.Empty;
            r["Location"] = string.Empty;
            r["Tank_Capacity"] = 0;
            // DateTime.MinValue marks a row that has not been updated yet, and ModifiedBy stays
            // DBNull for the same reason.
            r["UpdatedDate"] = DateTime.MinValue;
            r["ModifiedBy"] = DBNull.Value;
            r["CreatedDate"] = DateTime.Now;
            r["Tank_Fuel_Uesd"] = 0;
            r["Tank_Fuel_Saving"] = 0;
            r["Tank_Fuel_Ratio_Consumption"] = 0;
            r["Tank2"] = 0;
            r["Tank1"] = 0;
            r["Tank4"] = 0;
            r["Tank3"] = 0;
            r["CompactionHours"] = 0;
            r["AllHours"] = 0;
            // Several columns set from here on, such as Tank_Fuel_Begin, Description, Status and
            // CreatedBy, are not in FieldCollection. The loaded DataTable must contain them, or
            // the row indexer throws.
            r["Tank_Fuel_Begin"] = 0;
            r["Tank_Fuel_End"] = 0;
            r["Tank_Fuel_In"] = 0;
            r["Description"] = string.Empty;
            r["Note"] = string.Empty;
            r["Fr__TimeEnd"] = DateTime.Now;
            r["Fr__TimeWork"] = DateTime.Now;
            r["Status"] = 0;
            r["SortOrder"] = 0;
            // The creator is taken from the logged-in user's EmployeeId at the moment the row is
            // created.
            r["CreatedBy"] = GARRERIAMain.UserInfo.EmployeeId;

            // Adding the row gives it the Added state, so the next UpdateDataTran call inserts it.
            DataTable.Rows.Add(r);
            return r;
        }

        #endregion Overrides of ObjectBase
    }
}

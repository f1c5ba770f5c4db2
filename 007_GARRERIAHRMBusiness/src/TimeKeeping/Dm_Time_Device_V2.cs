/*
 * Defines the data object for time-keeping devices, which reads and edits device rows in a shared
 * DataSet through the ObjectBase framework. A constructor builds the field list and usually loads
 * the table, and LoadData also adds a department lookup table to the same DataSet. AddNew gives
 * each new row the next free Device_ID, counting rows that are not saved yet. UpdateData runs the
 * base update and then, for devices with automatic connection, calls Connecting for serials that
 * have no extension record. The static and instance helpers read one device setting at a time by
 * ID, and UpdateStatusPort resets the upload flag on device extension rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Dùng chung cho các bảng sau:
    ///     "Dm_Time_Device_V2"
    /// Sinh ngày 2/2/2021 7:53:33 AM
    /// </summary>
    public partial class Dm_Time_Device_V2 : ObjectBase
    {
        #region Properties

        #endregion

        #region Constructors
        /// <summary>
        /// Đối tượng Dm_Time_Device_V2
        /// </summary>
        /// <param name="ftsmain"> Kết nối</param>
        public Dm_Time_Device_V2(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Time_Device_V2")
        {
            // LoadData runs before LoadFields, so the table already exists in the DataSet when the
            // field list is built.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Đối tượng Dm_Time_Device_V2
        /// </summary>
        /// <param name="ftsmain"> Kết nối</param>
        /// <param name="isempty">Tạo mới dataset</param>
        public Dm_Time_Device_V2(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Time_Device_V2")
        {
            // When isempty is true, no query runs here and only the field list is built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Đối tượng Dm_Time_Device_V2
        /// </summary>
        /// <param name="ftsmain">Kết nối</param>
        /// <param name="ds">Dùng chung dataset</param>
        public Dm_Time_Device_V2(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Time_Device_V2")
        {
            // The caller's DataSet is reused as it is, and nothing is loaded, so the caller
            // decides what the table holds.
            LoadFields();
        }

        /// <summary>
        /// Đối tượng Dm_Time_Device_V2
        /// </summary>
        /// <param name="ftsmain">Kết nối</param>
        /// <param name="ds">Dùng chung dataset</param>
        /// <param name="tablename">Tên table</param>
        public Dm_Time_Device_V2(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Time_Device_V2")
        {
            // The table name the caller passes is used in place of the default name in the shared
            // DataSet.
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo cấu trúc các trường trong table
        /// </summary>
        public override void LoadFields()
        {
            // A new list is made each call, so calling LoadFields again replaces the fields and
            // does not add duplicates.
            FieldCollection = new List<FieldInfo>();
            
            // Device_ID is the key that AddNew numbers and that LoadData makes the primary key.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Device_ID", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Device_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Device_Serial", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Device_Type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Connect_Type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Connect_IP", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Connect_Port", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Device_Model", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Device_Sim_Model", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Device_Sim_Model_Max", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Auto_Upload_Ext", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Upload_Log_Grace_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DS_OnOFF", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DS_Off_From_To", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DS_Off_Value", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DS_Off_Values", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Device_W", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Device_H", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Face", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Temp", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Finger", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Face_Threshold", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Temp_Threshold", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Temp_Offset", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Temp_Distance", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Mask", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mask_Threshold", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mask_Required", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Current_Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_Date", DbType.DateTime, false));

            // Các fields ko cho phép sửa
            ExcludedFieldList = "Device_ID;Connect_IP;Connect_Port;Created_By;Created_Date;Modified_By;Modified_Date";
        }

        /// <summary>
        /// Trả về role truy cập vào task CRUD
        /// </summary>
        public override void SetRole()
        {
            // Picks the permission model. The new security check uses the CRUD function code, and
            // the older check uses GARRERIAFunction.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TIME_DEVICE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_DEVICE;
            }
        }

        /// <summary>
        /// Dòng thêm mới cho table Dm_Time_Device_V2
        /// </summary>
        /// <returns>Trả về DataRow</returns>
        public override DataRow AddNew()
        {
            // The row from base.AddNew is left out of the scan below by the reference check, so
            // its own empty or default ID cannot raise the maximum.
            DataRow drNew = base.AddNew();

            // The next ID is the larger of the database maximum and the in-memory maximum, plus
            // one, so rows added but not yet saved do not share an ID.
            int maxId = Get_No_Order(GARRERIAMain);
            // Deleted rows are skipped because reading a deleted DataRow's current value throws in
            // ADO.NET. Rows with no ID are skipped because Convert.ToInt32 cannot take DBNull.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr != drNew && dr.RowState != DataRowState.Deleted && !DBNull.Value.Equals(dr["Device_ID"]))
                {
                    maxId = Math.Max(maxId, Convert.ToInt32(dr["Device_ID"]));
                }
            }
            // For example, if the database maximum is 7 and two unsaved rows hold 8 and 9, maxId
            // ends as 9 and the new row gets 10. With an empty table and no rows, the ID is 1.
            drNew["Device_ID"] = maxId + 1;
            // Both dates start at the framework's null-date constant, not DBNull, so the row holds
            // a value of the right type before it is saved.
            drNew["Modified_Date"] = TKConstants.SQLDateNull;
            drNew["Created_Date"] = TKConstants.SQLDateNull;
            drNew["Device_Type"] = Device_Type.Arithmetic_10;

            // Các giá trị mặc định
            return drNew;           
        }

        /// <summary>
        /// Tự động thêm dữ liệu mỗi khi thêm hoặc sửa
        /// 
        ///  [Tự động gán thêm các giá trị mặc định khi thêm hoặc sửa dữ liệu (bổ sung thêm)]
        ///  
        /// </summary>
        public override void UpdateData()
        {
            // The base update runs first; only after that is each row checked for automatic
            // connection.
            base.UpdateData();

            // Every row in the table is checked on each call, not just the changed rows, so each
            // AUTO device with a serial sends one lookup query.
            foreach (DataRow dr in DataTable.Rows)
            {
                // ToString turns DBNull into an empty string, so a row with no Connect_Type does
                // not match and does not throw.
                if (dr["Connect_Type"].ToString().Equals(Dm_Connect_Type_List.AUTO))
                {
                    if (dr["Device_Serial"].ToString() != string.Empty)
                    {
                        // Connecting runs only when no extension record is found for the serial,
                        // so a device is connected once rather than on every update.
                        if (!ExtMachines(dr["Device_Serial"].ToString()))
                        {
                            Connecting(dr["Device_Serial"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trang thái Load ban đầu cho DataTable Dm_Time_Device_V2
        /// </summary>
        public override void LoadData()
        {
            string SQL = SQL_Load;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // The existing table is cleared first, so a reload starts from an empty table rather
            // than adding to rows that were loaded before.
            if (DataSet.Tables.IndexOf(TableName) > -1 && DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Setting the primary key adds a unique constraint on Device_ID, so two rows with the
            // same ID in this table raise an error, and rows can be found by key.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Device_ID"] };

            LoadOtherDm();
        }

        /// <summary>
        /// Load dữ liệu rỗng cho table Dm_Time_Device_V2
        /// </summary>
        public override void LoadEmptyData()
        {
            // Unlike LoadData, this does not clear the table first; it loads whatever the
            // empty-load query returns into it.
            string SQL = SQL_LoadEmpty;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Device_ID"] };
            LoadOtherDm();
        }

        /// <summary>
        /// Load dữ liệu phụ cho các dataset có trong project
        /// </summary>
        public override void LoadOtherDm()
        {
            // The department table is loaded only if the DataSet does not have it yet, so objects
            // that share one DataSet query it only once.
            if (DataSet.Tables.IndexOf("Dm_Hr_Department") < 0)
            {
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(ShareBusiness.Dm_htm_Department.SQL_LoadAll);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Dm_Hr_Department");
                // Department_ID becomes the key, so department rows can be found by ID in the
                // shared DataSet.
                DataSet.Tables["Dm_Hr_Department"].PrimaryKey = new DataColumn[] { DataSet.Tables["Dm_Hr_Department"].Columns["Department_ID"] };
            }
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Lấy số thứ tự cho đối tượng
        /// </summary>
        /// <param name="garreriaMain"> Kết nối</param>
        /// <returns> Số thứ tự lớn nhất</returns>
        public static int Get_No_Order(GARRERIAMain garreriaMain)
        {
            // MAX returns one row even when the table is empty, with NULL as its value; that case
            // falls through to return 0.
            string SQL = "SELECT MAX(Device_ID) As No_Order FROM Dm_Time_Device";
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(SQL);
            DataTable dt =  garreriaMain.DbMain.LoadDataTable(cmd, "Dm_Time_Device_V2");
            if (dt.Rows.Count > 0 && !DBNull.Value.Equals(dt.Rows[0]["No_Order"]))
            {
                // The result is the largest stored ID; AddNew compares it with unsaved rows before
                // it adds one.
                return Convert.ToInt32(dt.Rows[0]["No_Order"]);                
            }
            return 0;
        }

        /// <summary>
        /// Reads one device's face flag straight from the database, not from the loaded DataTable,
        /// so unsaved edits are not seen.
        /// </summary>
        public bool Check_Is_Face(int device_id)
        {
            bool isFace = false;
            string SQL = "SELECT Is_Face FROM Dm_Time_Device Where Device_ID = " + GARRERIAMain.BuildParameterName("Device_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Device_ID", DbType.Int32, device_id);
            object o = null;
            // ExecuteScalar gives null when no row matches and DBNull when the column is NULL;
            // both cases leave the result false.
            o = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (o != null)
            {
                if (!DBNull.Value.Equals(o))
                {
                    // Convert.ToBoolean makes any nonzero number true, so 1 or 2 both mean the
                    // device supports faces.
                    isFace = Convert.ToBoolean(o);                    
                }
            }
            return isFace;
        }

        /// <summary>
        /// Works the same way as Check_Is_Face but reads the fingerprint column; a missing device
        /// or a NULL value gives false.
        /// </summary>
        public bool Check_Is_Finger(int device_id)
        {
            bool isFinger = false;
            string SQL = "SELECT Is_Finger FROM Dm_Time_Device Where Device_ID = " + GARRERIAMain.BuildParameterName("Device_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Device_ID", DbType.Int32, device_id);
            object o = null;
            o = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (o != null)
            {
                if (!DBNull.Value.Equals(o))
                {
                    isFinger = Convert.ToBoolean(o);
                }
            }
            return isFinger;
        }

        /// <summary>
        /// Returns the device's stored connection type as text, or an empty string when the device
        /// is missing or the value is NULL.
        /// </summary>
        public string Check_Type_Connect_Device(int device_id)
        {
            string connectType = string.Empty;
            string SQL = "SELECT Connect_Type FROM Dm_Time_Device WHERE Device_ID = " + GARRERIAMain.BuildParameterName("Device_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Device_ID", DbType.Int32, device_id);
            object o = null;
            o = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (o != null)
            {
                if (!DBNull.Value.Equals(o))
                {
                    // The text can be compared with the Dm_Connect_Type_List values, as UpdateData
                    // does with AUTO.
                    connectType = o.ToString();
                }
            }
            return connectType;
        }

        /// <summary>
        /// Returns true when the existence query for the serial returns any non-null value; no
        /// match gives false.
        /// </summary>
        public bool ExtMachines(string serialnumber)
        {
            bool check = false;
            // The parameter name is added straight after SQL_ExistMachine, so that text must end
            // where a value is expected for the serial comparison.
            string SQL = Ts_Device_Extends.SQL_ExistMachine + GARRERIAMain.BuildParameterName("serialnumber");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);            
            GARRERIAMain.DbMain.AddInParameter(cmd, "serialnumber", DbType.String, serialnumber);            
            object o = null;
            o = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (o != null)
            {
                if (!DBNull.Value.Equals(o))
                {
                    check = true;
                }
            }
            return check;
        }
        
        /// <summary>
        /// Sets Flag_Upload to 0 through a parameter on the Ts_Device_Extends rows that the rest of
        /// the statement selects.
        /// </summary>
        public void UpdateStatusPort()
        {
            try
            {
                string SQL = "UPDATE Ts_Device_Extends SET [Flag_Upload] = " + GARRERIAMain.BuildParameterName("Flag_Upload") + "";
                // GARRERIAConstant.IPCIOTDbName is appended straight after the SET clause, so its
                // text must continue the statement with valid SQL.
                SQL = SQL + GARRERIAConstant.IPCIOTDbName;                
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                // The value is always 0 here, so this method only clears the flag and never sets
                // it.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Flag_Upload", DbType.Int32, 0);                
                var e = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                // Errors go back to the caller unchanged in type; no rollback or logging happens
                // in this method.
                throw e;
            }
        }
        
        #endregion        
    }
}

/*
 * Loads booking detail rows into the table named "Ofm_Tran_Booking_Detail" of the inherited
 * DataSet, either for one key or for all bookings, and declares which fields that table holds. Set
 * FR_KEY before calling a load method: an empty FR_KEY means no filter, and a non-empty one must
 * parse as a GUID. Each load method runs a view query into the same table and then calls
 * LoadOtherDm. LoadOtherDm adds the client booking, room and booking status lookup tables, once
 * each.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Tran_Booking_Detail : Base.Classes.ObjectBase
    {
        public string FR_KEY = string.Empty;
        public string CLIENT_TYPE = string.Empty;
        private DateTime _Day_End = DateTime.Today;
        private DateTime _Day_Start = DateTime.Today;
        /// <summary>
        /// This constructor loads while FR_KEY is still empty, so the table gets every row of
        /// V_OFM_BRANCH_CODE_BOOKING. In each constructor, LoadFields runs after the load.
        /// </summary>
        public Ofm_Tran_Booking_Detail(GARRERIAMain ftsmain) : base(ftsmain, "Ofm_Tran_Booking_Detail")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the load, which leaves the caller free to set FR_KEY and
        /// load later.
        /// </summary>
        public Ofm_Tran_Booking_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Ofm_Tran_Booking_Detail")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the two-argument form, except NoDanhmuc is handed to the base constructor.
        /// </summary>
        public Ofm_Tran_Booking_Detail(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Ofm_Tran_Booking_Detail", NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Day_Start and Day_End both start at DateTime.Today, which is the current local date at
        /// midnight.
        /// </summary>
        public DateTime Day_End { get => _Day_End; set => _Day_End = value; }
        public DateTime Day_Start { get => _Day_Start; set => _Day_Start = value; }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OFM_BOOKING_CODE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OFM_RIGION_CODE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OFM_BRANCH_CODE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OFM_ROOM_CODE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CLIENT_TYPE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COUNT_CLIENT", DbType.Int16));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_DATE", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOKING_BY", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OFM_CUSTOMER_CODE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_UID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOD_UID", DbType.String));
            // A comma-separated list with no spaces that names five of the fields registered
            // above.
            ExcludedFieldList = "FR_KEY,BOOKING_BY,OFM_CUSTOMER_CODE,CLIENT_TYPE,OFM_BOOKING_CODE";
        }
        public override void LoadOtherDm()
        {
            // Each lookup table is added only when no table of that name exists yet. Without this
            // check, a repeat load would try to add a second table with the same name, which
            // DataSet.Tables.Add rejects.
            if (DataSet.Tables.IndexOf("Ofm_Tran_ClientBooking_Detail") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ofm_Tran_ClientBooking_Detail", "Ofm_Tran_ClientBooking", "OFM_BOOKING_CODE");
            }
            if (DataSet.Tables.IndexOf("Ofm_Rom_Apartment1_Dm") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Ofm_Rom_Apartment1_Dm", "Ofm_Rom_Apartment1", "OFM_ROOM_CODE");
            }
            if (DataSet.Tables.IndexOf("Dm_Status_Booking_Ofm") < 0)
            {
                DataSet.Tables.Add(Ofm_Booking_Status.Dm_Status_Booking_Ofm(GARRERIAMain));
            }

        }
        public override void LoadEmptyData()
        {
            // WHERE 1=0 matches nothing, so with no key the result carries only the view's
            // columns. With a key, the OR clause brings back just that key's rows.
            string sqlstm = @"SELECT * FROM V_OFM_BRANCH_CODE_BOOKING WHERE 1=0";
            if (FR_KEY != string.Empty)
            {
                sqlstm += " OR FR_KEY = @FR_KEY";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstm);

            // Existing rows are cleared first so rows from an earlier load don't stay alongside
            // the new ones.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            if (FR_KEY != string.Empty)
            {
                // Guid.Parse throws FormatException when FR_KEY is not GUID text, so the query is
                // never sent with a bad key.
                GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, Guid.Parse(FR_KEY));
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            // With no key there is no WHERE clause, so every row of the view is loaded.
            string sqlstm = @"SELECT * FROM  V_OFM_BRANCH_CODE_BOOKING ";
            if (FR_KEY != string.Empty)
            {
                sqlstm += " WHERE FR_KEY = @FR_KEY";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstm);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            if (FR_KEY != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, Guid.Parse(FR_KEY));
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public void LoadDataByFrkey(string fr_key)
        {
            // This method filters on the fr_key argument rather than the FR_KEY field, and it
            // reads V_OFM_BOOKING_DETAIL. Unlike the other load methods, it does not clear the
            // table before loading.
            string sqlstm = @"SELECT * FROM V_OFM_BOOKING_DETAIL WHERE FR_KEY = @FR_KEY ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstm);

            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, Guid.Parse(fr_key));

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public void LoadRoomApp()
        {
            // Uses the same empty-or-one-key pattern as LoadEmptyData, but reads
            // FV_OFM_BOOKING_BASE into the same TableName, so afterwards DataTable holds this
            // view's rows.
            string sqlstm = @"SELECT * FROM FV_OFM_BOOKING_BASE WHERE 1=0";
            if (FR_KEY != string.Empty)
            {
                sqlstm += " OR FR_KEY = @FR_KEY";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstm);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            if (FR_KEY != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, Guid.Parse(FR_KEY));
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
    }
}

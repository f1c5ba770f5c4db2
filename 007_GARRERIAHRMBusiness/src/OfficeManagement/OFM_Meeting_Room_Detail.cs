/*
 * Holds the detail rows that book a time span under a parent FRKEY, meaning a meeting-room plan,
 * and loads them from the OFM_MEETING_ROOM_DETAIL table into the shared DataSet. The constructors
 * set the field list and may load every row; the other loaders refill the same DataTable by id or
 * by FRKEY. AddNew fills a new row with defaults taken from the current user and clock. Before
 * saving, CheckBusinessRules reads the stored spans of every FRKEY present in the table through
 * GetAllByFrKey, then rejects any added or modified row whose span meets or crosses another stored
 * span of the same FRKEY.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Meeting_Room_Detail : Base.Classes.ObjectBase
	{
		/// <summary>
		/// Parent key copied into rows made by AddNew; Guid.Empty leaves FRKEY unset.
		/// </summary>
		public Guid frkey;
		public DateTime Start;
		public DateTime End;
		public string Job_Tran_Id =Hrm_Job.Dm_Job_Tran.MEETING_ROOM_DETAIL;

        public Ofm_Meeting_Room_Detail(GARRERIAMain ftsmain) : base(ftsmain, "OFM_MEETING_ROOM_DETAIL")
        {
            LoadData(); LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips loading rows, but the field list is still built.
        /// </summary>
        public Ofm_Meeting_Room_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "OFM_MEETING_ROOM_DETAIL")
        {
            
            if (!isempty) { LoadData(); }
            LoadFields();
        }

        public Ofm_Meeting_Room_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "OFM_MEETING_ROOM_DETAIL",nodanhmuc)
        {
            
            if (!isempty) { LoadData(); }
            LoadFields();
        }

        /// <summary>
        /// Lists the table's columns with their database types for the base class; the id column is
        /// the only one passed true and the only one named in ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection=new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OFM_MEETING_ROOM_DETAIL_ID", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FRKEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_TIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_TIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OBJECT_STATUS", DbType.String, false));
            ExcludedFieldList = "OFM_MEETING_ROOM_DETAIL_ID";
        }

        public override void LoadOtherDm()
        {
            var noDanhMuc = NoDanhmuc;
        }

        public override void LoadData()
		{
			
            string v_sql = "select * from [OFM_MEETING_ROOM_DETAIL]";
            if (IdField.Length > 0) { v_sql = v_sql + ClsUtility.BuildCommand("", " where ", "", "[{0}]= {1}", IdField); }
            // Clearing first keeps rows from an earlier load out of the refilled table.
            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(v_sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
		}

		public override void LoadEmptyData()
		{
			
			// The always-false condition returns the table's columns with no rows, giving an empty
			// table ready for AddNew.
			string sqlString = $"SELECT * FROM {TableName} WHERE 1 = 0";
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlString), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

		public override void LoadDataByID(object idvalue)
		{
			
			// The id value goes in as a typed parameter, not as text inside the SQL.
			var cmdText = "SELECT * FROM [OFM_MEETING_ROOM_DETAIL] WHERE " + IdField + " = " + GARRERIAMain.BuildParameterName(IdField) + ";";
			if (DataTable != null) { DataTable.Clear(); }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

		public override void LoadDataByFrkey(object idvalue)
		{
            var v_sql = "select * from [OFM_MEETING_ROOM_DETAIL] where FRKEY = " + GARRERIAMain.BuildParameterName("FRKEY") + ";";
			if (DataTable != null) { DataTable.Clear(); }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(v_sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FRKEY", DbType.Guid, idvalue);
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// START_TIME and END_TIME both get the current time, so a new row starts with a
        /// zero-length span until the caller edits it.
        /// </summary>
        public override DataRow AddNew()
		{
			var vR = base.AddNew();
			if (frkey != Guid.Empty) { vR["FRKEY"]= frkey; }
			vR["JOB_TRAN_ID"]= Job_Tran_Id;
			vR["EMPLOYEE_ID"]= GARRERIAMain.UserInfo.EmployeeId;
			vR["CREATED_DATE"]= System.DateTime.Now;
			vR["TRAN_DATE"]= System.DateTime.Today;
			vR["START_TIME"]= System.DateTime.Now;
			vR["END_TIME"]= System.DateTime.Now;
			vR["REMARK"]= string.Empty;
			// EndEdit commits the defaults so the row's values are final before it is returned.
			vR.EndEdit();
			return vR;
		}

		public override void CheckBusinessRules()
		{
            base.CheckBusinessRules();
			// Stored rows are fetched once for all FRKEYs in the table and reused for each row
			// checked.
			var frkeyRowsToCheck = GetAllByFrKey();
            foreach (DataRow row in DataTable.Rows)
            {

                // Only added or modified rows are checked; unchanged rows were already stored and
                // deleted rows no longer book time.
                if (row.RowState != DataRowState.Unchanged && row.RowState != DataRowState.Deleted)
                {
                    // İstisna durumu burada ekleniyor
                    if (IsTimeOverlap(frkeyRowsToCheck, row))
                    {
                        throw new Exception($"Bu Tarix ve Saat Aralığında Başqa Bir Plan Var.");
                    }

                }
            }

        }
        /// <summary>
        /// Returns true when any row of dtFrkey with the same FRKEY overlaps this row's span. A row
        /// that already has an id is not compared with itself. New rows are compared only with rows
        /// from dtFrkey, so two unsaved rows are not checked against each other.
        /// </summary>
        public bool IsTimeOverlap(DataTable dtFrkey, DataRow row)
        {
            DateTime start = Convert.ToDateTime(row["START_TIME"]);
            DateTime end = Convert.ToDateTime(row["END_TIME"]);

            DataTable bookings = dtFrkey;
            // Three cases count as overlap: a stored span that covers the whole new span, a stored
            // start inside it, or a stored end inside it. All bounds are inclusive, so a stored
            // 10:00–11:00 and a new 11:00–12:00 overlap because the stored end of 11:00 lies in
            // the new span.
            string filter = "FRKEY = '{0}'" +
                (row.IsNull("OFM_MEETING_ROOM_DETAIL_ID") ? "" : " AND OFM_MEETING_ROOM_DETAIL_ID <> {1}") +
                " AND ((START_TIME <= '{2}' AND END_TIME >= '{5}') OR" +
                " (START_TIME >= '{3}' AND START_TIME <= '{4}') OR" +
                " (END_TIME >= '{6}' AND END_TIME <= '{7}'))";
             object[] param = new object[8];
            param[0] = row["FRKEY"];
            param[1] = row["OFM_MEETING_ROOM_DETAIL_ID"];
            // Times use a fixed year-month-day 24-hour text form, so the DataTable filter compares
            // them the same way on every machine.
            param[2]= start.ToString("yyyy-MM-dd HH:mm:ss");
            param[3] =start.ToString("yyyy-MM-dd HH:mm:ss");
            param[4]= end.ToString("yyyy-MM-dd HH:mm:ss");
            param[5] = end.ToString("yyyy-MM-dd HH:mm:ss");
            param[6] = start.ToString("yyyy-MM-dd HH:mm:ss");
            param[7] = end.ToString("yyyy-MM-dd HH:mm:ss");
            DataRow[] overlappingRows = bookings.Select(string.Format(filter, param));

            if (overlappingRows.Length <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Builds one comma-separated string from the distinct FRKEYs of non-deleted rows and sends
        /// it as a single parameter. SQL Server splits it with STRING_SPLIT and converts each part
        /// to a GUID. If the table has no rows, the string is empty and no rows come back.
        /// </summary>
        public DataTable GetAllByFrKey()
        {
            // DataTable'ı EnumerableRowCollection'a çeviriyoruz
            var enumeratedTable = DataTable.AsEnumerable();

            // Distinct edilmiş FRKEY ID'lerini alın
            var distinctFrKeyIds = enumeratedTable
                .Where(row => row.RowState != DataRowState.Deleted)
                .Select(row => row.Field<Guid>("FRKEY").ToString())
                .Distinct()
                .ToArray();
            string inClause = string.Join(",", distinctFrKeyIds);
            string sqlString = "SELECT OFM_MEETING_ROOM_DETAIL_ID,FRKEY,START_TIME,END_TIME" +
                            " FROM OFM_MEETING_ROOM_DETAIL" +
                            " WHERE FRKEY IN (SELECT TRY_CONVERT(UNIQUEIDENTIFIER, value) FROM STRING_SPLIT(@ParamId, ','))";
            DbCommand selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(selectCommand,"@ParamId", DbType.String, inClause);
            // Only the id, FRKEY and time columns are loaded, which is all IsTimeOverlap reads.
            DataTable dtFrKey = GARRERIAMain.DbMain.LoadDataTable(selectCommand, "DATA");
            return dtFrKey;
        }
    }
}

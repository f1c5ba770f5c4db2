/*
 * Loads rows of the Ofm_Work_Info_Detail_History table into the shared DataSet through a stored
 * procedure. The load can be narrowed by FR_KEY, by GUEST_DETAIL_ID and, when IS_GUARD is set, by
 * an event day taken from Day_Start. Callers set these public filters and then call LoadData,
 * which builds the command text and its parameters under the same conditions. LoadFields describes
 * the columns, and LoadEmptyData gives a table that has the schema but no rows.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.OfficeManagement
{  
    public class Ofm_Work_Info_Detail_History : ObjectBase
    {
        #region Khai báo các tham số đầu vào
        /// <summary>
        /// When not empty, this must be a GUID string, because LoadData passes it through
        /// Guid.Parse, which throws FormatException otherwise.
        /// </summary>
        public string FR_KEY = string.Empty;
        public string GUEST_DETAIL_ID = string.Empty;
        public bool IS_GUARD = false;
        public DateTime Day_End { get => day_end; set => day_end = value; }
        /// <summary>
        /// Defaults to today's date at construction and is only read by LoadData when IS_GUARD is
        /// true.
        /// </summary>
        public DateTime Day_Start { get => day_start; set => day_start = value; }

        private DateTime day_end = DateTime.Today, day_start = DateTime.Today;

        #endregion
        #region Contructors

        /// <summary>
        /// The field initializers leave every filter empty, so the load here calls the procedure
        /// with no arguments. To narrow the load, set the filters afterwards and call LoadData
        /// again.
        /// </summary>
        public Ofm_Work_Info_Detail_History(GARRERIAMain ftsmain)
            : base(ftsmain, "Ofm_Work_Info_Detail_History")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the initial query, which leaves the table to a later
        /// LoadData or LoadEmptyData call. LoadFields runs in both cases.
        /// </summary>
        public Ofm_Work_Info_Detail_History(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Ofm_Work_Info_Detail_History")
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        /// <summary>
        /// Works like the two-argument constructor, and also forwards NoDanhmuc to the base
        /// constructor.
        /// </summary>
        public Ofm_Work_Info_Detail_History(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Ofm_Work_Info_Detail_History", NoDanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region Override và Ảo hóa
        /// <summary>
        /// Load các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // A new list is made on every call, so calling this again does not duplicate the field
            // entries.
            FieldCollection = new List<FieldInfo>();
            #region Các danh mục


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR_DRAWING_001", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUMBER_DRAWING_001", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONTH_DRAWING_001", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_DRAWING_001", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IN_DRAWING_001", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OUT_DRAWING_001", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_IN_DRAWING_001", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_OUT_DRAWING_001", DbType.DateTime, false));

            #endregion
        }

        public override void LoadEmptyData()
        {
            // The condition 1 = 0 matches no row, so the load brings back only the column schema
            // plus one extra empty-string column.
            string sqlCommand = "Select *,'' as GUive_Name From Ofm_Work_Info_Detail_History Where 1 = 0";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataSet.Tables[TableName] != null)
            {
                // Empties the rows from any earlier load before the table is refilled.
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];


            // LoadOtherDm is called only after the empty table is in place.
            LoadOtherDm();

        }

        /// <summary>
        /// Load sql
        /// </summary>
        public override void LoadData()
        {
            // The command text is the procedure name followed by named arguments. For example,
            // with only FR_KEY set, the text becomes "[Ofm_Work_Info_Detail_History_Select]
            // @Fr_key = @FR_KEY".
            string sqlCommand = "[Ofm_Work_Info_Detail_History_Select]";
             if (!string.IsNullOrEmpty(this.FR_KEY))
            {
                sqlCommand = sqlCommand + "  @Fr_key = @FR_KEY";
            }
            if (!string.IsNullOrEmpty(this.GUEST_DETAIL_ID))
            {
                // EndsWith("]") shows whether an argument has already been appended, and decides
                // whether a comma is needed. For example, with FR_KEY empty, GUEST_DETAIL_ID set
                // and IS_GUARD true, the text becomes "...]  @GUEST_DETAIL_ID  = @GUEST_DETAIL_ID
                // ,@EVENT_DAY  = @Day_Start, @IS_AVG_TIME = 1".
                sqlCommand = sqlCommand + (sqlCommand.EndsWith("]") ? "  " : "  ,") + "@GUEST_DETAIL_ID  = @GUEST_DETAIL_ID";
            }
            if(IS_GUARD == true)
            {
                sqlCommand = sqlCommand + (sqlCommand.EndsWith("]") ? "  " : "  ,") + "@EVENT_DAY  = @Day_Start, @IS_AVG_TIME = 1";
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();

            }
            // Parameters are added under the same conditions as the text pieces above, so each
            // @name placed in the text has a matching parameter. Both sets of conditions must be
            // changed together.
            if (!string.IsNullOrEmpty(this.FR_KEY))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, Guid.Parse(FR_KEY));
            }
            if (!string.IsNullOrEmpty(this.GUEST_DETAIL_ID))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "GUEST_DETAIL_ID", DbType.String, GUEST_DETAIL_ID);
            }
            if (IS_GUARD == true)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Start", DbType.DateTime, Day_Start);

            }
            // DataTable is reassigned after the load so that it refers to the table now held in
            // the DataSet.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        #endregion
    }
}

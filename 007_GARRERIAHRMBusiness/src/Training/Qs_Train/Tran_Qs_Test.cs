/*
 * Loads and holds the rows of the Tran_Qs_Test table that belong to one TRAN_NO, through the
 * ObjectBase data layer. LoadFields registers seven columns. LoadData and LoadDataByTranNo fill
 * DataSet under TableName and point DataTable at the result, while LoadEmptyData fetches column
 * structure with no rows and then loads the Dm_Loai_Test lookup table. The plain constructor runs
 * LoadFields before LoadData, but the isEmpty constructors run LoadData first.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;


namespace GARRERIA.HRMBusiness.Training.Qs_Train
{
	public partial class Tran_Qs_Test : ObjectBase
	{   
		// Constructor
        public Tran_Qs_Test(GARRERIAMain ftsmain) : base(ftsmain, "Tran_Qs_Test")
		{
			// The TRAN_NO field still holds its initial value here, because no caller can set it
			// before the constructor body runs.
			LoadFields();
			LoadData();
		} // Constructer 

        public Tran_Qs_Test(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Tran_Qs_Test")
        {
            // With isEmpty false, data is loaded before the field list is built, the reverse of
            // the plain constructor.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Tran_Qs_Test(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc) : base(ftsmain, "Tran_Qs_Test", nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
		// Functions
        public string TRAN_NO = string.Empty;
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
            // Only ID passes true as the fourth argument; the other six columns pass false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEST_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENTRY_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ENTRY_USER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_EDIT", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDIT_USER", DbType.String, false));
		} // LoadFields
        public override void LoadEmptyData()
        {
            // The condition "1 = 2" is never true, so the query returns no rows but still gives
            // the table its columns, leaving an empty table to add rows to.
            var sql = string.Format("SELECT {0} FROM {1} WHERE {2}", FieldStrings(), TableName,
                "1 = 2");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql),  DataSet, TableName);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
		public override void LoadData()
		{
			var sql = string.Format("SELECT {0} FROM {1} WHERE {2}", FieldStrings(), TableName,
				"TRAN_NO = @TRAN_NO");
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_NO", DbType.String, TRAN_NO);
            // Clearing first keeps rows from an earlier TRAN_NO from remaining next to the new
            // ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		} // LoadData

		public override void LoadOtherDm()
		{
			if (!NoDanhmuc)
			{
                // Dm_Loai_Test is loaded only when DataSet lacks it, so repeated calls do not load
                // it twice.
                if (DataSet.Tables.IndexOf("Dm_Loai_Test") < 0)
                {
                    var dmLoaiTest = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Loai_Test", "Dm_Loai_Test",AppConstants.CONNECT_MAIN_SECONDARY);
                }
				
				}
			} // LoadOtherDm
		public void LoadDataByTranNo(string tran_no)
        {
            if (DataTable != null)
                DataTable.Clear();

            // For a TableNameOrig of T this builds "SELECT T.* FROM T WHERE T.TRAN_NO = @TRAN_NO
            // ORDER BY ID": every column, ordered by ID, filtered by the argument instead of the
            // TRAN_NO field.
            var selectFieldStrings = new string[7];
            selectFieldStrings[0] = "SELECT ";
            selectFieldStrings[1] = TableNameOrig;
            selectFieldStrings[2] = ".* FROM ";
            selectFieldStrings[3] = TableNameOrig;
            selectFieldStrings[4] = " WHERE ";
            selectFieldStrings[5] = TableNameOrig;
            selectFieldStrings[6] = ".TRAN_NO = @TRAN_NO ORDER BY ID";

            var sql = string.Concat(selectFieldStrings);
            var dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcommand, "TRAN_NO", DbType.String, tran_no);
            // Rows are stored under TableName even though the query names TableNameOrig.
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
	} 

}

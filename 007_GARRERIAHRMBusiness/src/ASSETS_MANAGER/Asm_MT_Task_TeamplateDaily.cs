/*
 * Reads task-template rows from ASM_MT_TASK_TEMPLATE into a shared DataSet and points DataTable at
 * the loaded table, filtered by the public filter fields or by method arguments. Each loader
 * builds a SQL string, binds its values as named parameters through DbMain, clears any rows
 * already loaded and fills the table named TableName again. LoadFields must run before the
 * loaders, because the column list it stores becomes the SELECT list, and every constructor calls
 * it first. Some loaders then call LoadOtherDm to add lookup tables to the same DataSet, while
 * GetDataTask and GetDataTask_Group return separate tables and leave DataTable alone.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public class Asm_MT_Task_TeamplateDaily : ObjectBase
	{
		/// <summary>
		/// Filter values read by LoadData; an empty string drops that condition, and the value must
		/// stay non-null because LoadData reads Length on it.
		/// </summary>
		public String Assets_no = String.Empty; 
		public String Assets_group = String.Empty; 
		public String CHECK_INTERVAL_ID = String.Empty; 
		public String Task_id = String.Empty; 
		public String Group_id = String.Empty; 
		
		#region Contructors
		

		/// <summary>
		/// The filter fields still hold String.Empty when LoadData runs here, so the query returns
		/// every row with DWH_DELETED=0.
		/// </summary>
		public Asm_MT_Task_TeamplateDaily(GARRERIAMain ftsmain)
			: base(ftsmain,"ASM_MT_TASK_TEMPLATE")
		{
			LoadFields();
			LoadData();
		}

        /// <summary>
        /// Passing true skips the query, so nothing is loaded until a load method is called.
        /// </summary>
        public Asm_MT_Task_TeamplateDaily(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "ASM_MT_TASK_TEMPLATE")
		{
			LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }

		/// <summary>
		/// Wraps a table that already sits in the given DataSet and runs no query.
		/// </summary>
		public Asm_MT_Task_TeamplateDaily(GARRERIAMain ftsmain,DataSet ds,String tablename)
			:base(ftsmain,ds,tablename,"ASM_MT_TASK_TEMPLATE")
		{
		 	LoadFields();
		}
		#endregion
		#region Override methods
		public override void LoadFields() 
		{
			// A new list is built on each call, so calling this again replaces the fields instead
			// of adding them twice.
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TASK_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_NO", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TASK_NO", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TASK_NAME", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK_INTERVAL_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_TYPE_ID", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_GROUP", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "XREMARK_01", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "XREMARK_02", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "XREMARK_03", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "XREMARK_04", DbType.String));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "XREMARK_05", DbType.Decimal));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "XFLAG_01", DbType.Boolean));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DWH_DELETED", DbType.String));
			// This string is used as the SELECT column list by most loaders; setting it to "*"
			// selects all columns instead.
			ExcludedFieldList = "TASK_ID, ASSETS_NO, TASK_NO, TASK_NAME, CHECK_INTERVAL_ID, ASSET_TYPE_ID, ASSETS_GROUP, XREMARK_01, XREMARK_02, XREMARK_03, XREMARK_04, XREMARK_05, XFLAG_01, DWH_DELETED";
        }

		public override void LoadOtherDm()
		{

			// Each lookup table is added only if the DataSet lacks it, so repeated loads do not
			// fetch it again; both are built from HR_EMP with the columns renamed to the aliases
			// shown.
			if (DataSet.Tables.IndexOf("TEMP_ASSET") < 0)
			{
				var tbTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "TEMP_ASSET", "HR_EMP", " EMP_ID ASSET_ID, EMP_NAME ASSET_NAME ");
			}
			if (DataSet.Tables.IndexOf("TEMP_LOOKUP") < 0)
			{
				var tbLookup = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "TEMP_LOOKUP", "HR_EMP", " EMP_ID LOOKUP_ID, EMP_NAME LOOKUP_NAME ");
			}
		}

		#region Data loading methods
		public override void LoadData()
		{
			// With Assets_no "A1" and Task_id "T9" this produces: SELECT cols FROM
			// ASM_MT_TASK_TEMPLATE where DWH_DELETED=0 and ASSETS_NO like '%' + @assets_no + '%'
			// AND TASK_ID = @taskid.
			var lSQL = String.Format("SELECT {0} FROM {1} {2}" 
				, ExcludedFieldList == "*" ? "* " : ExcludedFieldList

				, TableName 
				, "where DWH_DELETED=0"
                );
			// Asset number and check interval match as substrings, while group and task id must
			// match exactly.
			if (Assets_no.Length > 0)
            {
                lSQL += " and ASSETS_NO like '%' + @assets_no + '%'";
            }
            if (CHECK_INTERVAL_ID.Length > 0)
			{
				lSQL += " AND CHECK_INTERVAL_ID like '%' + @check_interval_id + '%'";
			}
			if (Assets_group != string.Empty)
			{
				lSQL += " AND ASSETS_GROUP = @assetsgroup";
			}
			if (Task_id != string.Empty)
			{
				lSQL += " AND TASK_ID = @taskid";
			}
			var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(lSQL);
			// Clearing first means the table holds only the rows of this query after the fill.
			if (DataSet.Tables[TableName] != null)
				DataSet.Tables[TableName].Clear();
			// All four parameters are bound whatever clauses were appended above.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "assets_no", DbType.String, Assets_no);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "CHECK_INTERVAL_ID", DbType.String, CHECK_INTERVAL_ID);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "assetsgroup", DbType.String, Assets_group);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "taskid", DbType.String, Task_id);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

        /// <summary>
        /// Same query as LoadData but filtered only by Assets_no, so the interval, group and task
        /// filters are ignored.
        /// </summary>
        public void LoadData2()
        {
            var lSQL = String.Format("SELECT {0} FROM {1} {2}"
                , ExcludedFieldList == "*" ? "* " : ExcludedFieldList

                , TableName
                , "where DWH_DELETED=0"
                );
            if (Assets_no.Length > 0)
            {
                lSQL += " and ASSETS_NO like '%' + @assets_no + '%'";
            }
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(lSQL);
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "assets_no", DbType.String, Assets_no);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // The condition 2=1 matches no row, so the fill brings the column layout with no data,
            // and the lookup tables are then added.
            var lSQL = String.Format("SELECT {0} FROM {1} {2}",
            ExcludedFieldList == "*" ? "* " : ExcludedFieldList
            , TableName
            , "where 2=1 ");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(lSQL), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadDataByID(Object idvalue)
        {
            // For an IdField of TASK_ID this joins to SELECT cols FROM ASM_MT_TASK_TEMPLATE WHERE
            // TASK_ID = @param, with no DWH_DELETED condition, so deleted rows can be returned.
            var values = new String[7];
            values[0] = "SELECT ";
            values[1] = ExcludedFieldList == "*" ? "* " : ExcludedFieldList;
            values[2] = " FROM ";
            values[3] = TableName;
            values[4] = " WHERE ";
            values[5] = IdField;
            values[6] = " = @";
            values[6] += GARRERIAMain.BuildParameterName(IdField);
            var lSQL = String.Concat(values);
            // Clears the table DataTable currently refers to, not the DataSet table looked up by
            // name.
            if (DataTable != null)
                DataTable.Clear();
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(lSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public void LoadDataByTaskGroupId(string task_id,string groupid)
        {
            // ISNULL on both sides makes a null TASK_ID equal to an empty string, so task_id ""
            // matches templates with a null ID, and groupid "" keeps templates that have no group
            // row in the left join. The group columns are loaded into the same table as the
            // template columns.
            string lSQL = "SELECT \n" +
                                "       a.TASK_ID,\n" +
                                "       ASSETS_NO,\n" +
                                "       TASK_NO,\n" +
                                "       TASK_NAME,\n" +
                                "       CHECK_INTERVAL_ID,\n" +
                                "       ASSET_TYPE_ID,\n" +
                                "       ASSETS_GROUP,\n" +
                                "       XREMARK_01,\n" +
                                "       XREMARK_02,\n" +
                                "       XREMARK_03,\n" +
                                "       XREMARK_04,\n" +
                                "       XREMARK_05,\n" +
                                "       XFLAG_01,\n" +
                                " GROUPID , ACTIVE ,BEGINTIME ,ENDTIME ,SHOWONCUSTOMERSCREEN ,\n" +
                                "       DWH_MODIFIEDBY,\n" +
                                "       DWH_MODIFIEDDATE,\n" +
                                "       DWH_CREATEDBY,\n" +
                                "       DWH_CREATEDDATE,\n" +
                                "       DWH_DELETEDDATE\n" +
                                "FROM ASM_MT_TASK_TEMPLATE a\n" +
                                "    LEFT JOIN dbo.ASM_MT_TASK_GROUP_TEMPLATES b ON (ISNULL(b.TASK_ID,'')=ISNULL(a.TASK_ID,''))\n"+
                                "WHERE ISNULL(a.TASK_ID,'')=@taskid AND ISNULL(b.GROUPID,'')=@groupid";
            if (DataTable != null)
                DataTable.Clear();
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(lSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "taskid", DbType.String, task_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "groupid", DbType.String, groupid);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Matches TASK_ID exactly and ignores DWH_DELETED; a null argument is sent as an empty
        /// string.
        /// </summary>
        public void LoadDataByTaskID(String tassk_id)
		{
			var lSQL = String.Format("SELECT {0} FROM {1} {2}",
			ExcludedFieldList == "*" ? "* " : ExcludedFieldList

			, TableName
			, "where TASK_ID = @taskid");
			if (DataTable != null)
				DataTable.Clear();
			var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(lSQL);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "taskid", DbType.String, tassk_id ?? String.Empty);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}
		#endregion
		#endregion
		#region Public methods

		/// <summary>
		/// Returns a new table of ASM_MT_TASK_GROUP_TEMPLATES rows whose GROUPID equals the
		/// argument; the DataSet and DataTable are not changed.
		/// </summary>
		public DataTable GetDataTask_Group(String assetGroup)
		{
			DataTable table_all = new DataTable();
			string sSQL ="SELECT * FROM ASM_MT_TASK_GROUP_TEMPLATES WHERE GROUPID = @assetgroup";
			var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "assetgroup", DbType.String, assetGroup);
			return GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
        }

        /// <summary>
        /// Returns a new table of template rows for one ASSETS_GROUP, deleted rows included,
        /// without changing DataTable.
        /// </summary>
        public DataTable GetDataTask(String assetGroup)
        {
            DataTable table_all = new DataTable();
            string sSQL = "SELECT * FROM ASM_MT_TASK_TEMPLATE WHERE ASSETS_GROUP = @assetgroup";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "assetgroup", DbType.String, assetGroup);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
     
        }
        /// <summary>
        /// Loads AM_MT_Task rows for one work group into the DataSet table named TableName, so
        /// afterwards DataTable holds task rows with these columns instead of the template columns.
        /// </summary>
        public void loadAssetsList( string  group_id)
        {
            var lSQL = String.Format("SELECT {0} FROM {1} {2}"
                , "TaskID,TaskCode,TaskName,TaskContents,BeginTime,EndTime,Guide,GFile,isChecking,Personnel,WorkResults"
                , "AM_MT_Task "
                , "WHERE WorkGroup = @groupId ");
            if (DataTable != null)
                DataTable.Clear();
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(lSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "groupId", DbType.String, group_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        #endregion
    }
}

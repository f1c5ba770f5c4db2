/*
 * Wraps the DM_QUESTION table on top of ObjectBase, keeping its rows in the shared DataSet under
 * TableName. Construction may load all rows, then always registers the field list, so LoadFields
 * runs even for an empty instance. LoadData and LoadCountQuestion both clear and refill the same
 * cached DataTable, so whichever ran last decides its contents. LoadQuestion instead returns a
 * separate table of questions outside a given key list, and GetNumberID reads the largest key
 * straight from the database.
 */
using DevExpress.XtraPrinting.DataNodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Question
{
    public class Dm_Question_Class : ObjectBase
    {
        public Dm_Question_Class(GARRERIAMain ftsmain) : base(ftsmain, SrcGarreriaDatasetConst.DM_QUESTION)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true for isempty skips the database read and leaves DataTable unloaded, while
        /// the field metadata is still set up.
        /// </summary>
        public Dm_Question_Class(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, SrcGarreriaDatasetConst.DM_QUESTION)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        #region Fields
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // The key column is registered as Int32 and flagged as primary key; the other five
            // columns are strings, in name, type and group order.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldConst.FIELD_PK, DbType.Int32, true/*true is primary key*/));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SrcGarreriaDatasetConst.fNameVn, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SrcGarreriaDatasetConst.fNameEn, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SrcGarreriaDatasetConst.fNameJp, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SrcGarreriaDatasetConst.fTypeQuestion, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, SrcGarreriaDatasetConst.fGroupQuestion, DbType.String));
            ExcludedFieldList = "";
        }
        #endregion
        #region Roles
        public override void SetRole()
        {
        }
        #endregion
        #region Load Other DM
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet has no table of that name, so
            // repeated calls do not load it again.
            if (DataSet.Tables.IndexOf(SrcGarreriaDatasetConst.DM_EMPLOYEE) < 0)
            {
                DataTable dm1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SrcGarreriaDatasetConst.DM_EMPLOYEE, SrcGarreriaDatasetConst.fEmployeeID, SrcGarreriaDatasetConst.fEmployeeName);
            }

            if (DataSet.Tables.IndexOf(SrcGarreriaDatasetConst.DM_DEPARTMENT_FUNCTION) < 0)
            {
                DataTable dm2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SrcGarreriaDatasetConst.DM_DEPARTMENT_FUNCTION, SrcGarreriaDatasetConst.COL_ID, SrcGarreriaDatasetConst.DEPARTMENT_INFO_NAME);
            }
        }
        #endregion
        public void LoadCountQuestion()
        {
            if (DataTable != null) DataTable.Clear();
            // The query text comes from SQLSender for DM_QUESTION with the RW question type, and
            // its result replaces the cached rows under TableName.
            string SQL = SQLSender.BuildQueryLoadCountQuestion(SrcGarreriaDatasetConst.DM_QUESTION, Dm_Question_Type.RW);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        public DataTable LoadQuestion(string listQuest)
        {
            DataTable dt = new DataTable();
            // Splitting on commas drops empty pieces, so "3,,7" gives two keys; each is trimmed
            // and parsed to Int32, and a non-numeric key makes Convert.ToInt32 throw a
            // FormatException.
            string[] keys = listQuest.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Each key becomes a numbered parameter, e.g. "3, 7" yields "not
            // in(@FIELD_PK0,@FIELD_PK1)" bound to 3 and 7, so the result holds every question
            // except those keys.
            string SQL = @"Select * from DM_QUESTION where " + FieldConst.FIELD_PK + " not in(" + string.Join(",", keys.Select((k, i) => "@FIELD_PK" + i)) + ")";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            for (int i = 0; i < keys.Length; i++)
                GARRERIAMain.DbMain.AddInParameter(cmd, "@FIELD_PK" + i, DbType.Int32, Convert.ToInt32(keys[i].Trim()));

            return GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
        }
        #region LoadData
        public override void LoadData()
        {
            string SQL = "Select * from DM_QUESTION  order by " + FieldConst.FIELD_PK + "";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            // Clearing first drops the rows of any earlier load before the table is refilled.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        #endregion

        #region GetNumberID
        public int GetNumberID()
        {
            int result = 1;
            // Returns the highest existing key, e.g. 42 when keys run up to 42; with no rows or a
            // NULL result it stays at 1.
            string strSQL = @"Select TOP 1 " + FieldConst.FIELD_PK + " From " + SrcGarreriaDatasetConst.DM_QUESTION + " ORDER BY " + FieldConst.FIELD_PK + " DESC";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            object objRes = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (objRes != null)
            {
                if (objRes != DBNull.Value)
                {
                    result = Convert.ToInt32(objRes);
                }
            }
            return result;
        }
        #endregion
    }
}

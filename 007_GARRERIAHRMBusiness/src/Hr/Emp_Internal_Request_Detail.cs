/*
 * Maps the EMP_INTERNAL_REQUEST_DETAIL table to a field schema and loads its rows into the
 * inherited DataSet under TableName. LoadFields describes the columns. GetSelectFieldList and
 * GetSelectQuery build a distinct select over the detail table joined to its master request and to
 * HRM_REFLECT_HDTHAMGIA, filtered on the GARRERIA system value. LoadData and LoadDataByFrkey wrap
 * that query and fill DataTable. The isLoad_FILE_ATTACH flag is set once in the constructor and
 * read by both the schema and the select list, so the FILE_ATTACH column is either in both or in
 * neither.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Detail-line business object built on ObjectBase. The constructor passes the table name and
    /// the nodanhmuc flag to the base.
    /// </summary>
    public class Emp_Internal_Request_Detail : ObjectBase
    {
        /// <summary>
        /// Decides whether FILE_ATTACH is declared in FieldCollection and selected in queries. It
        /// is only assigned in the constructor, so a later change would not rebuild the field list.
        /// </summary>
        private bool isLoad_FILE_ATTACH = false;
        /// <summary>
        /// When true, LoadDataByFrkey keeps only lines whose master row has ismobile = 1. LoadData
        /// ignores it. Set it before calling LoadDataByFrkey.
        /// </summary>
        public bool IsGetOnlyFileSign = false;
        /// <summary>
        /// isempty true builds the schema only, and no query runs. With isempty false, every line
        /// passing the shared filters is loaded at once.
        /// </summary>
        public Emp_Internal_Request_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc, bool isLoad_FILE_ATTACH = false)
            : base(ftsmain, HRMTableName.EMP_INTERNAL_REQUEST_DETAIL, nodanhmuc)
        {
            // Must come before LoadFields and LoadData, because both read this flag.
            this.isLoad_FILE_ATTACH = isLoad_FILE_ATTACH;
            LoadFields();
            if (!isempty)
            {
                LoadData();
            }
        }
        public override void LoadFields()
        {
            // Replaces any earlier collection, so calling LoadFields again rebuilds the schema
            // rather than appending duplicates.
            FieldCollection = new List<FieldInfo>();
            // Each entry is resolved through FieldManager for this table with the stated DbType.
            // The column names match the aliases produced by GetSelectFieldList.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.ID_MASTER, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.EMP, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.EMP_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.BEGIN_TIME, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.IN_OUT, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.FROMWHERE, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.TOWHERE, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.NOTE, DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.EID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.LAST_UPDATE_TIME, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.MCODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.TYPE_PRESENCE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.TABLE_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.IS_UPDATE, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.IN_OUT_HOLDER, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.ID_PROVINCE, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.PROVINCE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.ID_DISTRICT, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.DISTRICT, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.ID_COMMUNE, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.COMMUNE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.HOME_NUMBER, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.STREET, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.ADDRESS, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.ADDRESS_FULL, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.WARD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.CITY, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.KEY_MAP, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.REQUEST_TIME, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.DEVICE_CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.FLAGSUNC, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.DATETIME_MAPPING, DbType.DateTime, true));
            // FILE_ATTACH is declared only when requested. GetSelectFieldList applies the same
            // test, so schema and query stay in step.
            if (isLoad_FILE_ATTACH)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.FILE_ATTACH, DbType.Byte, true));
            }
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.LATITUDE, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.LONGITUDE, DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.ACC_HDFP_ID, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.Main_BE_ID, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.GROUPTABLE_ID, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.RECOGNIZER_ID, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.ISKHUONMAT, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.ISNHANVANTAY, DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.ISNHANVANTAYFromWrongType, DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.SignStatus, DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.HasSigned, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRMFieldName.GARRERIA, DbType.Int32, true));

            // Comma-separated list of field names held by ObjectBase. For example, with the flag
            // false it becomes LAST_UPDATE_TIME, EID and FILE_ATTACH joined by commas. With the
            // flag true it holds only the first two.
            ExcludedFieldList = HRMFieldName.LAST_UPDATE_TIME + "," + HRMFieldName.EID;
            if (!isLoad_FILE_ATTACH)
            {
                ExcludedFieldList += "," + HRMFieldName.FILE_ATTACH;
            }
        }

        /// <summary>
        /// Builds the column list as "alias.column AS name" pairs joined by commas. The result has
        /// no trailing comma, because the GARRERIA column is added last without one and
        /// FILE_ATTACH, if any, gets its own leading comma.
        /// </summary>
        private string GetSelectFieldList()
        {
            // The A_ prefixed constants point at the detail table, which GetSelectQuery aliases as
            // A.
            string select = HRMFieldName.A_ID_MASTER + TSqlBuilder.Instance.AS + HRMFieldName.ID_MASTER + ",";
            // EMP and EMP_ID are read from the master request B, not from the detail row.
            select += HRMFieldName.B_NAME + TSqlBuilder.Instance.AS + HRMFieldName.EMP + ",";
            select += HRMFieldName.B_NAME_SUB + TSqlBuilder.Instance.AS + HRMFieldName.EMP_ID + ",";
            select += HRMFieldName.A_BEGIN_TIME + TSqlBuilder.Instance.AS + HRMFieldName.BEGIN_TIME + ",";
            select += HRMFieldName.A_IN_OUT + TSqlBuilder.Instance.AS + HRMFieldName.IN_OUT + ",";
            select += HRMFieldName.A_FROMWHERE + TSqlBuilder.Instance.AS + HRMFieldName.FROMWHERE + ",";
            select += HRMFieldName.A_TOWHERE + TSqlBuilder.Instance.AS + HRMFieldName.TOWHERE + ",";
            select += HRMFieldName.A_NOTE + TSqlBuilder.Instance.AS + HRMFieldName.NOTE + ",";

            select += HRMFieldName.A_EID + TSqlBuilder.Instance.AS + HRMFieldName.EID + ",";
            select += HRMFieldName.A_LAST_UPDATE_TIME + TSqlBuilder.Instance.AS + HRMFieldName.LAST_UPDATE_TIME + ",";
            select += HRMFieldName.A_MCODE + TSqlBuilder.Instance.AS + HRMFieldName.MCODE + ",";

            select += HRMFieldName.A_TYPE_PRESENCE + TSqlBuilder.Instance.AS + HRMFieldName.TYPE_PRESENCE + ",";
            select += HRMFieldName.A_TABLE_NAME + TSqlBuilder.Instance.AS + HRMFieldName.TABLE_NAME + ",";
            select += HRMFieldName.A_IS_UPDATE + TSqlBuilder.Instance.AS + HRMFieldName.IS_UPDATE + ",";
            select += HRMFieldName.A_IN_OUT_HOLDER + TSqlBuilder.Instance.AS + HRMFieldName.IN_OUT_HOLDER + ",";
            select += HRMFieldName.A_ID_PROVINCE + TSqlBuilder.Instance.AS + HRMFieldName.ID_PROVINCE + ",";
            select += HRMFieldName.A_PROVINCE + TSqlBuilder.Instance.AS + HRMFieldName.PROVINCE + ",";
            select += HRMFieldName.A_ID_DISTRICT + TSqlBuilder.Instance.AS + HRMFieldName.ID_DISTRICT + ",";
            select += HRMFieldName.A_DISTRICT + TSqlBuilder.Instance.AS + HRMFieldName.DISTRICT + ",";
            select += HRMFieldName.A_ID_COMMUNE + TSqlBuilder.Instance.AS + HRMFieldName.ID_COMMUNE + ",";
            select += HRMFieldName.A_COMMUNE + TSqlBuilder.Instance.AS + HRMFieldName.COMMUNE + ",";
            select += HRMFieldName.A_HOME_NUMBER + TSqlBuilder.Instance.AS + HRMFieldName.HOME_NUMBER + ",";
            select += HRMFieldName.A_STREET + TSqlBuilder.Instance.AS + HRMFieldName.STREET + ",";
            select += HRMFieldName.A_ADDRESS + TSqlBuilder.Instance.AS + HRMFieldName.ADDRESS + ",";
            select += HRMFieldName.A_ADDRESS_FULL + TSqlBuilder.Instance.AS + HRMFieldName.ADDRESS_FULL + ",";
            select += HRMFieldName.A_WARD + TSqlBuilder.Instance.AS + HRMFieldName.WARD + ",";
            select += HRMFieldName.A_CITY + TSqlBuilder.Instance.AS + HRMFieldName.CITY + ",";
            select += HRMFieldName.A_KEY_MAP + TSqlBuilder.Instance.AS + HRMFieldName.KEY_MAP + ",";
            select += HRMFieldName.A_REQUEST_TIME + TSqlBuilder.Instance.AS + HRMFieldName.REQUEST_TIME + ",";
            select += HRMFieldName.A_DEVICE_CODE + TSqlBuilder.Instance.AS + HRMFieldName.DEVICE_CODE + ",";

            select += HRMFieldName.A_FLAGSUNC + TSqlBuilder.Instance.AS + HRMFieldName.FLAGSUNC + ",";
            select += HRMFieldName.A_DATETIME_MAPPING + TSqlBuilder.Instance.AS + HRMFieldName.DATETIME_MAPPING + ",";
            select += HRMFieldName.A_LATITUDE + TSqlBuilder.Instance.AS + HRMFieldName.LATITUDE + ",";
            select += HRMFieldName.A_LONGITUDE + TSqlBuilder.Instance.AS + HRMFieldName.LONGITUDE + ",";
            select += HRMFieldName.A_ACC_HDFP_ID + TSqlBuilder.Instance.AS + HRMFieldName.ACC_HDFP_ID + ",";
            select += HRMFieldName.A_Main_BE_ID + TSqlBuilder.Instance.AS + HRMFieldName.Main_BE_ID + ",";
            select += HRMFieldName.A_GROUPTABLE_ID + TSqlBuilder.Instance.AS + HRMFieldName.GROUPTABLE_ID + ",";
            select += HRMFieldName.A_RECOGNIZER_ID + TSqlBuilder.Instance.AS + HRMFieldName.RECOGNIZER_ID + ",";
            select += HRMFieldName.A_ISKHUONMAT + TSqlBuilder.Instance.AS + HRMFieldName.ISKHUONMAT + ",";
            select += HRMFieldName.A_ISNHANVANTAY + TSqlBuilder.Instance.AS + HRMFieldName.ISNHANVANTAY + ",";
            select += HRMFieldName.A_ISNHANVANTAYFromWrongType + TSqlBuilder.Instance.AS + HRMFieldName.ISNHANVANTAYFromWrongType + ",";
            select += HRMFieldName.A_SignStatus + TSqlBuilder.Instance.AS + HRMFieldName.SignStatus + ",";
            // Derives HasSigned in SQL. A SignStatus equal to None, Unsigned or Signed becomes the
            // name returned by JTSignature_Status.GetName for that value, embedded as a quoted
            // literal. Any other value, including NULL, falls to the else branch and yields an
            // empty string. The names are fixed into the SQL text when the query is built.
            select += "case " + HRMFieldName.A_SignStatus + " " + "when " + JTSignature_Status.None + " " + "then '" + JTSignature_Status.GetName(GARRERIAMain, JTSignature_Status.None) + "' " + "when " + JTSignature_Status.Unsigned + " " + "then '" + JTSignature_Status.GetName(GARRERIAMain, JTSignature_Status.Unsigned) + "' " + "when " + JTSignature_Status.Signed + " " + "then '" + JTSignature_Status.GetName(GARRERIAMain, JTSignature_Status.Signed) + "' " + "else '' end as " + HRMFieldName.HasSigned + ",";
            // Last regular column. No comma follows, which is why the optional FILE_ATTACH below
            // supplies its own.
            select += HRMFieldName.A_GARRERIA;
            // FILE_ATTACH is added without an A prefix or alias. It therefore appears only when
            // the schema also declared it.
            if (isLoad_FILE_ATTACH)
            {
                select += "," + HRMFieldName.FILE_ATTACH;
            }
            return select;
        }

        /// <summary>
        /// An empty or null argument means the full default column list. Both loaders in this class
        /// call it with no argument.
        /// </summary>
        private string GetSelectQuery(string selectFieldList = "")
        {
            // Falls back to the complete list from GetSelectFieldList.
            if (string.IsNullOrEmpty(selectFieldList))
            {
                selectFieldList = GetSelectFieldList();
            }

            // DISTINCT collapses rows that come out identical, such as duplicates produced by the
            // joins.
            string sql = TSqlBuilder.Instance.SelectDistinct;
            sql += selectFieldList;
            sql += TSqlBuilder.Instance.From;
            sql += HRMTableName.EMP_INTERNAL_REQUEST_DETAIL + TSqlBuilder.Instance.AS + HRMFieldName.A;
            // Inner join on the master id. A detail line whose ID_MASTER has no row in
            // EMP_INTERNAL_REQUEST is dropped.
            sql += TSqlBuilder.Instance.InnerJoin;
            sql += HRMTableName.EMP_INTERNAL_REQUEST + TSqlBuilder.Instance.AS + HRMFieldName.B;
            sql += TSqlBuilder.Instance.On;
            sql += HRMFieldName.A_ID_MASTER + TSqlBuilder.Instance.Equal + HRMFieldName.B_ID;
            // A second inner join on the same A.ID_MASTER against HRM_REFLECT_HDTHAMGIA.ID. A line
            // is returned only if its master id exists in both tables. No columns from C are
            // selected, so this join only filters.
            sql += TSqlBuilder.Instance.InnerJoin;
            sql += HRMTableName.HRM_REFLECT_HDTHAMGIA + TSqlBuilder.Instance.AS + HRMFieldName.C;
            sql += TSqlBuilder.Instance.On;
            sql += HRMFieldName.A_ID_MASTER + TSqlBuilder.Instance.Equal + HRMFieldName.C_ID;
            sql += TSqlBuilder.Instance.Where;
            // Only rows whose GARRERIA value equals SystemVars.GarreriaNummber are returned. This
            // value is concatenated into the SQL text rather than passed as a parameter.
            sql += HRMFieldName.A_GARRERIA + TSqlBuilder.Instance.Equal + GARRERIAMain.SystemVars["GarreriaNummber"];
            return sql;
        }
  
        /// <summary>
        /// Loads the lines of one master request. fr_key is converted with ToString and bound as an
        /// Int32 parameter, so it must be non-null and its text must parse as an integer.
        /// </summary>
        public override void LoadDataByFrkey(Object fr_key)
        {
            // Empties the current table so rows from an earlier load do not remain alongside the
            // new result.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // Stays empty unless IsGetOnlyFileSign is set, in which case nothing extra is added to
            // the query.
            string strIsOnlyGetSignedData = String.Empty;
            if (this.IsGetOnlyFileSign)
            {
                // Starts with " and ", so it only works appended directly after the WHERE clause
                // that GetSelectQuery ends with. It adds the ismobile test on master B to that
                // filter.
                strIsOnlyGetSignedData = " and " + HRMFieldName.B + "." + "ismobile" + "=1";
            }
            string sql = TSqlBuilder.Instance.With;
            sql += TSqlBuilder.Instance.BracketBegin;
            sql += GetSelectQuery();
            // Appended inside the bracket, so the ismobile filter narrows the inner query before
            // the outer master-id filter is applied.
            sql += strIsOnlyGetSignedData;

            sql += TSqlBuilder.Instance.BracketEnd;
            // The bracketed query is exposed under the name A. The outer select reads from A and
            // filters it on the master id.
            sql += TSqlBuilder.Instance.Select + TSqlBuilder.Instance.All + TSqlBuilder.Instance.From;
            sql += TSqlBuilder.Instance.BracketBegin;
            sql += TSqlBuilder.Instance.Select + TSqlBuilder.Instance.All + TSqlBuilder.Instance.From + HRMFieldName.A;
            sql += TSqlBuilder.Instance.Where;
            // Compares the ID_MASTER column exposed by the inner query with a named parameter. The
            // parameter is called EMP_INTERNAL_REQUEST_DETAIL_ID even though it holds a master id.
            sql += HRMFieldName.ID_MASTER + TSqlBuilder.Instance.Equal + "@" + HRMFieldName.EMP_INTERNAL_REQUEST_DETAIL_ID;
            sql += TSqlBuilder.Instance.BracketEnd;

            System.Data.Common.DbCommand pCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter name here must match the "@" name written into the SQL text above.
            GARRERIAMain.DbMain.AddInParameter(pCmd, HRMFieldName.EMP_INTERNAL_REQUEST_DETAIL_ID, DbType.Int32, fr_key.ToString());
            // The result lands in this.DataSet under TableName. DataTable is then re-read from the
            // DataSet rather than kept as the old reference.
            GARRERIAMain.DbMain.LoadDataSet(pCmd, this.DataSet, this.TableName);
            // Unlike LoadData, no AcceptChanges call follows, so the rows keep whatever row state
            // the fill leaves them in.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads every line that passes the shared join and GARRERIA filter. IsGetOnlyFileSign is
        /// not applied here.
        /// </summary>
        public override void LoadData()
        {
            // Same wrapping as LoadDataByFrkey but without any master-id filter, so the whole
            // filtered table is read.
            string sql = TSqlBuilder.Instance.With;
            sql += TSqlBuilder.Instance.BracketBegin;
            sql += GetSelectQuery();
            sql += TSqlBuilder.Instance.BracketEnd;
            sql += TSqlBuilder.Instance.Select + TSqlBuilder.Instance.All + TSqlBuilder.Instance.From;
            sql += TSqlBuilder.Instance.BracketBegin;
            sql += TSqlBuilder.Instance.Select + TSqlBuilder.Instance.All + TSqlBuilder.Instance.From + HRMFieldName.A;
            sql += TSqlBuilder.Instance.BracketEnd;

            System.Data.Common.DbCommand pCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clearing happens after the command is built but before the fill, so a failure while
            // building the SQL leaves existing rows untouched.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(pCmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Marks all loaded rows as Unchanged. Only edits made after this point show up as
            // changes in the DataTable.
            this.DataTable.AcceptChanges();
        }
    }
}

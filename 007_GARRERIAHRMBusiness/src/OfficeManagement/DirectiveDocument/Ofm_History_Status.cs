/*
 * Loads the status history rows of a directive document into a DataSet table named after this
 * object, and fills each row's display POSITION from the status list. The caller sets PR_KEY to
 * the document key before LoadData or AddNew, because both use it to match or stamp PR_KEY_INST.
 * LoadFields declares the columns the object works with. LoadOtherDm adds the staff and status
 * lookup tables unless the object was built without lookups. GetIdStr turns one column of a
 * DataTable into a comma-separated list, which is the form LoadByListFrKeyReference matches with
 * LIKE.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
    public partial class Ofm_History_Status : Base.Classes.ObjectBase
    {
        /// <summary>
        /// PR_KEY is the document key. LoadData filters on it and AddNew copies it into
        /// PR_KEY_INST, so it must be set before either call.
        /// </summary>
        public string PR_ORGANIZATION, PR_KEY, IdList;
        /// <summary>
        /// Loads rows at once with the current PR_KEY, then declares the fields. IsCheckId is true
        /// only when the IS_CHECK_ID_DM_NAM setting is exactly "1".
        /// </summary>
        public Ofm_History_Status(Base.Systems.GARRERIAMain ftsmain) : base(ftsmain, "Ofm_History_Status")
        {
            IsCheckId = GetConstVar("IS_CHECK_ID_DM_NAM") == "1";
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// When isempty is true, no rows are loaded and only the field list is built, so a caller
        /// can set PR_KEY first and call LoadData afterwards.
        /// </summary>
        public Ofm_History_Status(Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Ofm_History_Status")
        {
            IsCheckId = GetConstVar("IS_CHECK_ID_DM_QUY") == "1";
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Works like the two-argument form but passes nodanhmuc to the base. LoadOtherDm reads
        /// that value as NoDanhmuc to decide whether to skip the lookup tables.
        /// </summary>
        public Ofm_History_Status(Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Ofm_History_Status", nodanhmuc)
        {
            IsCheckId = GetConstVar("IS_CHECK_ID_DM_DON_VI") == "1";
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Workflow status labels for a document. They are static but not readonly, so any code can
        /// reassign them.
        /// </summary>
        public static string DRAFT = "Draft";
        public static string SUBMITTED = "Submitted";
        public static string WITHDRAW = "Withdrawn";
        public static string REJECTED_BY_MANAGER = "Rejected by manager";
        public static string APPROVAL_PENDING = "Approval pending";
        public static string REJECTED_BY_CEO = "Rejected by CEO";
        public static string APPROVED = "Approved";

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so calling this twice does not
            // duplicate entries. Each field passes true for debug only when IS_DEBUG is "1".
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_INST", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.Date, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_BY", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.Date, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_BY", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORD_STATUS", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENT", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_STATUS", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_STATUS", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCUMENT_FILE", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOCUMENT_FILE_NAME", DbType.String, IS_DEBUG == "1"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION", DbType.String, IS_DEBUG == "1"));
            ExcludedFieldList = "CREATE_DATE, CREATE_BY, UPDATE_DATE, UPDATE_BY";
        }

        /// <summary>
        /// Each lookup table is added only when the DataSet has no table of that name, so calling
        /// this after every load never adds a second copy.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf("Dm_Staff_General") < 0)
                {
                    // The result stays in a local variable. The name check above depends on this
                    // call leaving a Dm_Staff_General table in the DataSet.
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Staff_General", "Organization_ID", "Staff_Id");
                }

                if (DataSet.Tables.IndexOf("Dm_Status") < 0)
                {
                    DataSet.Tables.Add(Ofm_Statistic.Dm_Data_Status(GARRERIAMain));
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The condition 1 = 0 returns no rows, so the table receives the schema only and is
            // ready for AddNew.
            string sqla = "Select *from " + TableName + " \n" +
                            "Where 1 = 0 \n";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqla), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // PR_KEY_INST carries the document key, and rows are matched on it for this load.
            // POSITION is a NULL placeholder sized as NVARCHAR(50), filled in below from the
            // status list. Rows come oldest first, so the history reads in order.
            string sqla = string.Format(@"SELECT A.PR_KEY,
                                                 A.PR_KEY_INST,
                                                 A.CREATE_DATE,
                                                 A.CREATE_BY,
                                                 A.UPDATE_DATE,
                                                 A.UPDATE_BY,
                                                 A.RECORD_STATUS,
                                                 A.COMMENT,
                                                 A.STATUS,
                                                 A.POSITION_STATUS, 
                                                 A.USER_STATUS,
                                                 DOCUMENT_FILE,
                                                 DOCUMENT_FILE_NAME,
                                                 CAST(NULL AS NVARCHAR(50)) POSITION
                                           FROM {0} A
                                           WHERE A.PR_KEY_INST = @PR_KEY
                                           ORDER BY A.CREATE_DATE ASC", TableName);

            // Clearing drops the previous document's rows before the reload and keeps the columns,
            // so histories of two keys don't mix.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqla);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, PR_KEY);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The status list is fetched once per load. A row whose STATUS equals an entry's ID
            // takes that entry's POSITION. A row with no match keeps the NULL from the query.
            DataTable dm = Ofm_Statistic.Dm_Data_Status(GARRERIAMain);

            foreach (DataRow dr in DataTable.Rows)
            {
                // This scans the whole status list for every history row. A DBNull STATUS becomes
                // an empty string through ToString and is compared as such.
                DataRow drDm = dm.AsEnumerable().Where(c => c.Field<string>("ID") == dr["STATUS"].ToString()).FirstOrDefault();
                if (drDm != null)
                {
                    dr["POSITION"] = drDm["POSITION"];
                }
            }

            LoadOtherDm();
        }
        /// <summary>
        /// Stamps the new row with the document key and a single server timestamp. CREATE_DATE and
        /// UPDATE_DATE therefore match and come from the server clock, not the client's.
        /// </summary>
        public override DataRow AddNew()
        {
            DateTime dtnow = Functions.GetDateTimeServer(GARRERIAMain);
            DataRow dr = base.AddNew();
            dr["PR_KEY_INST"] = PR_KEY;
            dr["CREATE_DATE"] = dtnow;
            dr["UPDATE_DATE"] = dtnow;
            return dr;
        }
        /// <summary>
        /// Replaces the table's rows with active rows from TableNameOrig for several documents,
        /// several transactions or both, ordered by creation date. An empty argument leaves that
        /// filter off.
        /// </summary>
        public void LoadByListFrKeyReference(string listprkey, string Job_Tran_Id)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            string sqla = $@"SELECT A.*
                              FROM {TableNameOrig} A
                              WHERE A.REC_STATUS = 'A' ";
            if (!string.IsNullOrEmpty(listprkey))
            {
                // Both sides are wrapped in commas so that only whole items match. For example,
                // with @PR_KEY_INST "12,34" the text ",12,34," matches key 12 through '%,12,%' but
                // does not match key 1 or key 123.
                sqla += $@" AND A.PR_KEY_INST IN (SELECT B.PR_KEY_INST FROM {TableNameOrig} B WHERE ',' + @PR_KEY_INST + ',' LIKE '%,' + CAST(B.PR_KEY_INST AS NVARCHAR(50)) + ',%')";
            }

            if (!string.IsNullOrEmpty(Job_Tran_Id))
            {
                sqla += $@" AND A.Job_Tran_Id IN (SELECT B.Job_Tran_Id FROM {TableNameOrig} B WHERE ',' + @Job_Tran_Id + ',' LIKE '%,' + CAST(B.Job_Tran_Id AS NVARCHAR(50)) + ',%')";
            }

            sqla += @" ORDER BY A.CREATE_DATE ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqla);

            // Both parameters are added whether or not their clause was appended to the query
            // text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_INST", DbType.String, listprkey);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Job_Tran_Id", DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            DataView dv = new DataView(DataTable);
            dv.Sort = "PR_KEY_INST";
        }
        /// <summary>
        /// Returns the distinct values of one column joined by commas, or an empty string when
        /// there are none. isAll is checked before isDelete, so it wins when both are true. A
        /// deleted row can be read only through its Original version, which is why the row state
        /// picks the version.
        /// </summary>
        public static string GetIdStr(DataTable dt, string column, bool isDelete = false, bool isAll = false)
        {
            if (isAll)
            {
                // Mixes live rows with deleted ones, so keys that are still present and keys being
                // removed appear in one list.
                var dtt = dt.AsEnumerable().Select(c =>
                {
                    if (c.RowState == DataRowState.Deleted)
                    {
                        return c[column, DataRowVersion.Original].ToString();
                    }

                    return c[column].ToString();
                }).Distinct().ToArray();

                if (dtt.Length > 0)
                {
                    return string.Join(",", dtt);
                }
            }
            else if (isDelete)
            {
                // Only deleted rows count here. For example, deleted rows with keys 5, 7 and 5
                // give "5,7".
                var dtt = dt.AsEnumerable().Where(c => c.RowState == DataRowState.Deleted).ToArray().Select(c => c[column, DataRowVersion.Original].ToString()).Distinct().ToArray();

                if (dtt.Length > 0)
                {
                    return string.Join(",", dtt);
                }
            }
            else
            {
                // Added, modified and unchanged rows contribute their current values. Deleted rows
                // are skipped because reading their Current version would throw.
                var dtt = dt.AsEnumerable().Where(c => c.RowState != DataRowState.Deleted).ToArray().Select(c => c[column, DataRowVersion.Current].ToString()).Distinct().ToArray();

                if (dtt.Length > 0)
                {
                    return string.Join(",", dtt);
                }
            }

            return string.Empty;
        }
    }
}

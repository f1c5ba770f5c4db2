/*
 * Acts as the data object for rows of the MES_PO_DETAIL_ATTR table: it declares the table's field
 * metadata, loads rows filtered by Pr_Key, Po_Detail_Key and Status_Id, and adds lookup tables
 * into the shared DataSet. The constructor runs LoadData, when not empty, before the public filter
 * fields can be set, so that first load sees them empty. To load filtered rows, set the filters
 * and call LoadData again. LoadEmptyData is the only path here that also calls LoadOtherDm.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Po_Detail_Attr : ObjectBase
    {

        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;
        /// <summary>
        /// Filter values read by LoadData and CheckPermissionByObject. An empty string means the
        /// filter is not applied.
        /// </summary>
        public string Pr_Key = string.Empty;
        public string Status_Id = string.Empty;
        /// <summary>
        /// When non-empty, this must be a valid Guid string, because LoadData passes it to
        /// Guid.Parse, which throws FormatException otherwise.
        /// </summary>
        public string Po_Detail_Key = string.Empty;

        public bool isImportEx = false;

        /// <summary>
        /// With isEmpty true no rows are loaded here. LoadFields always runs. NoDanhMuc goes to the
        /// base and later decides whether LoadOtherDm adds lookup tables.
        /// </summary>
        public Mes_Po_Detail_Attr(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, Constants.MES_PO_DETAIL_ATTR, NoDanhMuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list on each call keeps repeated calls from piling up duplicate FieldInfo
            // entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_PO_DETAIL_ATTR_KEY, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_PO_DETAIL_KEY, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_PR_KEY, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_SORTING, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_TRANS_TYPE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_DOC_CODE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_DOC_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_END_DATE, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_NOTE, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_TOTAL_AMOUNT, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_TOTAL_AMOUNT_REMAIN, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_TOTAL_AMOUNT_USED, DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_MACHINE_KEY, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_STATUS_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_DELETE_BY, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MES_DELETE_DATE, DbType.DateTime, false));
            // This single name is set apart from FieldCollection, which does not list it.
            ExcludedFieldList = Constants.MES_TOTAL_AMOUNT_REAL;
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is added only if the DataSet lacks one of that name, since adding
            // a second table with the same name to a DataTableCollection throws
            // DuplicateNameException.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(Constants.MES_PR) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.MES_PR, Constants.PR_NAME, DbTableEnumType.dmCustomTable);
                }

                if (DataSet.Tables.IndexOf(Constants.MES_PO_DETAIL) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.MES_PO_DETAIL, Constants.MES_PO_DETAIL_CODE, DbTableEnumType.dmCustomTable);
                }

                if (DataSet.Tables.IndexOf(Constants.MES_SORTING) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Constants.MES_SORTING, Constants.MES_SORTING_NAME, DbTableEnumType.dmCustomTable);
                }
                if (DataSet.Tables.IndexOf(Constants.DB_TABLE_STATUS) < 0)
                {
                    // The status table is built by Mes_Status.Dm_Status rather than loaded through
                    // TableManager like the others.
                    DataSet.Tables.Add(Mes_Status.Dm_Status(GARRERIAMain));
                }
            }
        }

        public override void LoadEmptyData()
        {
            // Here {0} is the key column, {1} the table and {2} Guid.Empty, so the rows come from
            // matching the key against Guid.Empty.
            string sql = "SELECT * FROM {1} WHERE {0} = '{2}'";
            sql = string.Format(sql, Constants.MES_PO_DETAIL_ATTR_KEY, TableName, Guid.Empty);
            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            // Nine pieces go to FormatSqlWhere: three column/table pairs, the non-deleted marker,
            // the permission clause and "Pr".
            string[] sqlWhereParams = Utils.CreateStringArray(9);
            sqlWhereParams[0] = Constants.MES_PR_KEY;
            sqlWhereParams[1] = TableName;
            sqlWhereParams[2] = Constants.MES_PO_DETAIL_KEY;
            sqlWhereParams[3] = TableName;
            sqlWhereParams[4] = Constants.MES_TRANS_TYPE_ID;
            sqlWhereParams[5] = TableName;
            sqlWhereParams[6] = Constants.MES_NON_DELETED;
            // This is an empty string when Pr_Key is empty, so that slot adds nothing.
            sqlWhereParams[7] = CheckPermissionByObject();
            sqlWhereParams[8] = "Pr";
            string sqlWhere = Utils.FormatSqlWhere(sqlWhereParams);

            // Extra conditions are appended only for filters that hold a value, each naming its @
            // parameter.
            if (Utils.IsHasValue(Po_Detail_Key, string.Empty))
            {
                sqlWhere = Utils.ConcatSqlWhere(sqlWhere, "tbl.And ", TableName, ".Po_Detail_Key = @Po_Detail_Key");
            }

            if (Utils.IsHasValue(Status_Id, string.Empty))
            {
                sqlWhere = Utils.ConcatSqlWhere(sqlWhere, "tbl.And ", TableName, ".Status_Id = @Status_Id");
            }

            var dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlWhere);

            // Parameters for Pr_Key and Po_Detail_Key are added only when those filters are set,
            // matching the conditional clauses above.
            if (Utils.IsHasValue(Pr_Key, string.Empty))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCmd, Constants.MES_PR_KEY, DbType.String, Pr_Key);
            }
            if (Utils.IsHasValue(Po_Detail_Key, string.Empty))
            {
                GARRERIAMain.DbMain.AddInParameter(dbCmd, Constants.MES_PO_DETAIL_KEY, DbType.Guid, Guid.Parse(Po_Detail_Key));
            }
            // Status_Id is added in every case, even when empty.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, Constants.MES_STATUS_ID, DbType.String, Status_Id);

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            // DataTable is re-pointed after each load so that callers see the table now held in
            // the DataSet.
            DataTable = DataSet.Tables[TableName];
        }

        public override void CheckBusinessRules()
        {
            // Adds no checks of its own beyond those in the base class.
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Builds an extra WHERE piece from five parts naming the Pr table, this object's IdField
        /// and the security object table, but only when Pr_Key is set. Otherwise it returns an
        /// empty string.
        /// </summary>
        private string CheckPermissionByObject()
        {
            if (Utils.IsHasValue(Pr_Key, string.Empty))
            {
                string[] arrParams = Utils.CreateStringArray(5);
                arrParams[0] = Constants.MES_PR_KEY;
                arrParams[1] = TableName;
                arrParams[2] = Constants.MES_PR;
                arrParams[3] = IdField;
                arrParams[4] = Constants.TABLE_SECURITY_OBJECT;

                return Utils.FormatSqlWhere(arrParams);
            }
            return string.Empty;
        }
    }
}

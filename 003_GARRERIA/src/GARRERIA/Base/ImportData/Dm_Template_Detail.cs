/*
 * Wraps the Dm_Templates_Detail table as an ObjectBase data object. A constructor either loads
 * rows into the shared DataSet or takes one from the caller, and then registers the field list.
 * LoadData and LoadEmptyData fill DataTable from the same query text and then call LoadOtherDm.
 * CheckBusinessRules runs the base checks, then walks every row and rejects a blank Data_Key or
 * Column_Name.
 */
namespace GARRERIA.Base.ImportData {
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;

    using System;
    using System.Collections.Generic;
    using System.Data;

    public partial class Dm_Template_Detail : ObjectBase {

        /// <summary>
        /// Passes the caller's DataSet to the base and calls neither LoadData nor LoadEmptyData
        /// here, only LoadFields.
        /// </summary>
        public Dm_Template_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_Templates_Detail", true) {

            LoadFields();
        }

        public Dm_Template_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Templates_Detail") {

            // With isempty true only the empty table is loaded, and fields are still registered
            // either way.
            if (!isempty) {
                LoadData();
            } else {
                LoadEmptyData();
            }

            LoadFields();
        }

        public override void LoadFields() {
            // The list is rebuilt on each call, so calling LoadFields again replaces the entries
            // instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Template_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Item_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Data_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Key", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Value", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Column_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Column_Alias", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Column_Excel_Alias", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RefColumn_ColumnName", DbType.String, true));

            // RefColumn_ColumnName is still registered above, and this list names it separately
            // for the base class to use.
            ExcludedFieldList = "RefColumn_ColumnName";
        }

        public override void LoadData() {
            // The query is GetAllFormat followed directly by the table name, so GetAllFormat must
            // end where a table name belongs.
            string strSql = DbFields.Dm_Templates_Detail.GetAllFormat + TableName;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);

            // DataTable is read only after the load, because LoadDataSet fills the table stored in
            // DataSet under TableName.
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadEmptyData() {
            // EmptyFormat is appended after the table name, so the table gets its columns without
            // the full set of rows.
            string strSql = DbFields.Dm_Templates_Detail.GetAllFormat + TableName + DbFields.Dm_Templates_Detail.EmptyFormat;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);

            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void SetRole() {
            mMIRORIAFunction = MIRORIAFunctionCollection.EXECU_IMPORT_SYSTEM_EDIT_TEMPLATE;
        }

        public override void CheckBusinessRules() {
            base.CheckBusinessRules();

            // rowIndex starts at DataRowIndex and grows by ROW_OFFSET for every row. With
            // DataRowIndex 0 and ROW_OFFSET 1, an error in the third row is reported as 2.
            int rowIndex = DataRowIndex;
            foreach (DataRow dr in DataTable.Rows) {
                // Rows that IsValidRow rejects are skipped but still counted in rowIndex.
                if (IsValidRow(dr)) {
                    // Trim makes a whitespace-only value count as empty, and the first blank field
                    // found throws and stops the check.
                    if (string.Equals(dr["Data_Key"].ToString().Trim(), string.Empty))
                        throw new GARRERIAException(null, "Trường này không được để trống!", TableName, "Data_Key", rowIndex);

                    if (string.Equals(dr["Column_Name"].ToString().Trim(), string.Empty))
                        throw new GARRERIAException(null, "Trường này không được để trống!", TableName, "Column_Name", rowIndex);
                }

                rowIndex += ROW_OFFSET;
            }
        }
    }
}

/*
 * Describes the dm_learning_mode lookup table to the shared base object, covering which columns it
 * has and how its rows are read into the base's DataSet. The constructors choose whether rows are
 * fetched at creation. Each load path fills the DataSet table named by TableName, points DataTable
 * at that table, and then calls LoadOtherDm.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR.Certification
{
    public class Dm_Learning_Mode : ObjectBase
    {
        public Dm_Learning_Mode(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        : base(ftsmain, "dm_learning_mode")
        {
            // Fields are registered before rows are read here, while the flag-taking constructors
            // below do the reverse.
            LoadFields();
            LoadData();
        }

        public Dm_Learning_Mode(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "dm_learning_mode")
        {
            // Passing true skips the query, so no rows are loaded until LoadData or LoadEmptyData
            // is called.
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Dm_Learning_Mode(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "dm_learning_mode", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }


        public override void LoadFields()
        {
            // The flag passed to GetFieldInfo is false only for ID and LEARNING_MODE, and the
            // other five columns pass true.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", System.Data.DbType.Int16, false));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEARNING_MODE", System.Data.DbType.String, false));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", System.Data.DbType.String, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUESET", System.Data.DbType.AnsiString, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORDSTATUS", System.Data.DbType.Int16, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", System.Data.DbType.AnsiString, true));
            //Field
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_BY", System.Data.DbType.AnsiString, true));

            ExcludedFieldList = "";
        }

        public override void LoadData()
        {
            string SQL;

            SQL = @"Select * from dm_learning_mode order by id ";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);

            // Existing rows are cleared first so that a reload replaces them rather than adding to
            // them.
            DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the freshly read rows as unchanged, so they carry no pending row
            // state.
            DataTable.AcceptChanges();

            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // The condition is never true, so the load yields the dm_learning_mode columns with
            // zero rows.
            string SQL = @"Select * from dm_learning_mode where 1!=1";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
    }
}

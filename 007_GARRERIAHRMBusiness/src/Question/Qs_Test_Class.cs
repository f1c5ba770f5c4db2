/*
 * Maps the QS_TEST_CLASS table onto the ObjectBase data framework. Constructors optionally load
 * rows and then register column metadata. LoadOtherDm adds a question-type lookup table to the
 * shared DataSet once, and LoadDataByFrkey reloads the table for a single FR_KEY.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Question {
    public class Qs_Test_Class : ObjectBase {
        public Qs_Test_Class(GARRERIAMain ftsmain) : base(ftsmain, "QS_TEST_CLASS") {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so only the field metadata is set up.
        /// </summary>
        public Qs_Test_Class(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "QS_TEST_CLASS") {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public string tran_no = "";

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call. All seven columns are typed as
        /// strings except LAST_UPD_DTM.
        /// </summary>
        public override void LoadFields() {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY_P", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DSCRIB_DIV", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTH_ITEM_GRP", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPD_MOD_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPD_DTM", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPD_USR_ID", System.Data.DbType.String, false));
        }

        public override void LoadOtherDm() {
            // Guards by table name so the lookup is queried only once per DataSet.
            if (DataSet.Tables.IndexOf("Dm_Question_Type") < 0) {
                // The WHERE clause compares two columns of the lookup row itself, so nothing from
                // this object is bound into the query.
                string str = "SELECT * FROM " + Dm_Question_Type.RW + " WHERE PAR_PH_KEY = FR_KEY_P";
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(str), DataSet, "Dm_Question_Type");
            }
        }
        public void LoadDataByFrkey(string FR_KEY) {
            string sqlCommand = "SELECT * FROM " + TableName + " WHERE FR_KEY = @FR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", System.Data.DbType.String, FR_KEY);
            // Clears the rows of the bound table first; DataTable itself is not reassigned here.
            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }
    }
}

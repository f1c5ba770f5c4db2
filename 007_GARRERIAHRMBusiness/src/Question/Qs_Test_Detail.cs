/*
 * Maps the QS_TEST_DETAIL table onto ObjectBase and supplies its lookups. Constructors load rows
 * unless told to stay empty, then register field metadata. LoadData builds a filtered query from
 * Position_Id or Condittion, and LoadEmptyData loads through the parent-key query and then the
 * lookups. LoadOtherDm fills question-type rows with readable type and group names and adds a
 * localized question bank, unless NoDanhmuc is set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Question {
    public class Qs_Test_Detail : ObjectBase {
        public Qs_Test_Detail(GARRERIAMain ftsmain) : base(ftsmain, "QS_TEST_DETAIL") {
            LoadData();
            LoadFields();
        }

        public Qs_Test_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "QS_TEST_DETAIL") {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// nodanhmuc goes to the base constructor; when NoDanhmuc is true, LoadOtherDm loads no
        /// lookup tables at all.
        /// </summary>
        public Qs_Test_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "QS_TEST_DETAIL", nodanhmuc) {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        /// <summary>
        /// When non-empty, LoadData filters on POSITION_ID and ignores Condittion.
        /// </summary>
        public string Position_Id = "";

        public override void LoadFields() {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY_P", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDX_DSP", System.Data.DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPD_DTM", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPD_MOD_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPD_USR_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OTH_ITEM_GRP", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPD_MOD_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPD_DTM", System.Data.DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_UPD_USR_ID", System.Data.DbType.String, false));
            // Comma-separated with no spaces, this names the three LAST_UPD audit columns, while
            // the UPD_ columns above stay outside the list.
            ExcludedFieldList = "LAST_UPD_DTM,LAST_UPD_MOD_ID,LAST_UPD_USR_ID";
        }

        public override void LoadOtherDm() {
            if (!NoDanhmuc) {
                // Because this block runs only when the table is absent, the two name columns are
                // added once per DataSet; a second Columns.Add of the same name would throw.
                if (DataSet.Tables.IndexOf("Dm_Question_Type") < 0) {
                    if (DataSet.Tables.Contains("Dm_Question_Type")) DataSet.Tables["Dm_Question_Type"].Clear();
                    string commandText = "select a.* from dbo.Dm_Question_Type a where PAR_PH_KEY = '-1' ";

                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(commandText), DataSet, "Dm_Question_Type");
                    var Question_Type = Dm_Question_Type.DM_QUESTION_TYPE(GARRERIAMain);
                    var Question_Group = Dm_Question_Group.DM_QUESTION_GROUP(GARRERIAMain);
                    var newCol_QuesType = DataSet.Tables["Dm_Question_Type"].Columns.Add("QUESTION_TYPE_NAME", typeof(string));
                    var newCol_QuesGroup = DataSet.Tables["Dm_Question_Type"].Columns.Add("QUESTION_GROUP_NAME", typeof(string));

                    // Each row gets the NAME of the first lookup row whose FR_KEY matches its id
                    // and whose FS_DEL is 0. For example, QUESTION_TYPE_ID T5 builds the filter
                    // FR_KEY='T5' AND FS_DEL=0. With no match, the name column stays DBNull.
                    foreach (System.Data.DataRow dr in DataSet.Tables["Dm_Question_Type"].Rows) {
                        string QUESTION_TYPE_ID = dr["QUESTION_TYPE_ID"].ToString();
                        string QUESTION_GROUP_ID = dr["QUESTION_GROUP_ID"].ToString();
                        System.Data.DataRow[] foundName_QuesType = Question_Type.Select("FR_KEY='" + QUESTION_TYPE_ID + "' AND FS_DEL=0");
                        System.Data.DataRow[] foundName_QuesGroup = Question_Group.Select("FR_KEY='" + QUESTION_GROUP_ID + "' AND FS_DEL=0");
                        if (foundName_QuesType.Count() > 0) {
                            dr["QUESTION_TYPE_NAME"] = foundName_QuesType[0]["NAME"].ToString();
                        }
                        if (foundName_QuesGroup.Length > 0) {
                            dr["QUESTION_GROUP_NAME"] = foundName_QuesGroup[0]["NAME"].ToString();
                        }
                    }
                }
                // Loaded through TableManager as a localized table with the Solid and TEST
                // arguments, again only when it is not already in the DataSet.
                if (DataSet.Tables.IndexOf("Dm_Question_Bank") < 0) {
                    var dtQuestionBank = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Question_Bank", "Solid", "TEST");
                }
            }
        }
        private string GetSelectStringById() {
            // The {0} slot sits inside literal quote characters, so string.Format puts the
            // argument straight into the SQL text rather than binding it as a parameter.
            return "SELECT a.* FROM " + TableName + " a WHERE a.FR_KEY_P = ''''{0}'''' ORDER BY a.IDX_DSP ASC";
        }
        /// <summary>
        /// Unlike LoadData, this also calls LoadOtherDm, so the lookups are present after an empty
        /// load.
        /// </summary>
        public override void LoadEmptyData() {
            string commandText = string.Format(GetSelectStringById(), "");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData() {
            string sqlCommand = "SELECT * FROM " + TableName + " WHERE 1 = 1";
            // Position_Id wins over Condittion. Condittion is appended verbatim, so it must start
            // with its own AND. With neither set, the query keeps every row.
            if (!string.IsNullOrEmpty(Position_Id))
                sqlCommand += " AND POSITION_ID = @POSITION_ID";
            else if (!string.IsNullOrEmpty(Condittion))
                sqlCommand += Condittion;
            else sqlCommand += " AND 1 = 1";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The parameter is added even when the SQL text does not reference it, for example
            // when Condittion is used.
            GARRERIAMain.DbMain.AddInParameter(cmd, "POSITION_ID", System.Data.DbType.String, Position_Id);
            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Rebinds DataTable to the freshly filled table so later edits act on the new rows.
            DataTable = DataSet.Tables[TableName];
        }

        public void LoadDataByFrkey(string FR_KEY) {
            string sqlCommand = "SELECT * FROM " + TableName + " WHERE FR_KEY = @FR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", System.Data.DbType.String, FR_KEY);
            // Only clears the bound rows; DataTable is not rebound here, unlike in LoadData.
            if (DataTable != null) DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }
    }
}

/*
 * Loads rows of the HR_ASK_POSITION table into the shared DataSet and decorates each row with a
 * class name taken from the Hr_Ask_Class lookup. LoadFields registers the column metadata, and
 * LoadData picks one of four query shapes: the web branch, or, outside the web, the Position_id
 * prefix "D", the prefix "P" or the company filter. Every branch that loads data then walks the
 * rows and copies Group_Name from the matching ASK_CLASS row into Ask_Class_Name. LoadOtherDm adds
 * the lookup tables to the same DataSet only when they are not yet present, so repeated loads
 * reuse them.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;


namespace GARRERIA.HRMBusiness.Digital
{
    public class Hr_Ask_Position : GARRERIA.Base.Classes.ObjectBase
    {
        #region <| Private Variables |>

        /// <summary>
        /// Public state set by callers before loading; ASK_TYPE is bound as an Int32 parameter in
        /// the web branch of LoadData.
        /// </summary>
        public DateTime StartDate, EndDate;
        public string ASK_TYPE, POSITION;
        /// <summary>
        /// Starts empty, so a fresh object outside the web goes to the company branch of LoadData
        /// because the length is not above 2.
        /// </summary>
        private string v_position_id = string.Empty;
        #endregion
        #region <| Constructors |>

        /// <summary>
        /// Registers fields before loading data, while the other two constructors load data first,
        /// and only when isEmpty is false.
        /// </summary>
        public Hr_Ask_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Ask_Position")
        {
            LoadFields();
            LoadData();
        }

        public Hr_Ask_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty) :
            base(ftsmain, "Hr_Ask_Position")
        {
            if (!isEmpty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// The nodanhmuc flag goes to the base class, and LoadOtherDm reads it as NoDanhmuc to
        /// decide whether to load any lookup tables.
        /// </summary>
        public Hr_Ask_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc)
            :
                 base(ftsmain, "Hr_Ask_Position", nodanhmuc)
        {
            if (!isEmpty) LoadData();
            LoadFields();
        }
        #endregion
        #region <| Properties |>
        /// <summary>
        /// Selects the LoadData branch by its first character when it is longer than 2 characters,
        /// for example "D15" picks the department filter; in the web branch its value is bound as
        /// COMPANY_OPERATION_ID.
        /// </summary>
        public string Position_id
        {
            get { return v_position_id; }
            set { v_position_id = value; }

        }
        #endregion
        #region <| Methods |>
        public override void LoadFields()
        {
            // A new list replaces any previous one, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "EMPLOYEE_ID", DbType.String, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "ORGANIZATION_ID", DbType.Int32, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "ORG_ENTITY_ID", DbType.Int32, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "PAY_TRF_MODE_ID", DbType.Int32, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "TITLE_ID", DbType.Int32, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "GRADE_ID", DbType.Int32, false]
                );


            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "SUB_GROUP_ID", DbType.Int32, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "BANK_ID", DbType.Int32, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "ACC_NO", DbType.String, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "ASK_CLASS", DbType.Decimal, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "ASK_CLASS_NAME", DbType.String, false]
                );


            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "START_DATE", DbType.DateTime, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "END_DATE", DbType.DateTime, false]
                );


            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "POST_ID", DbType.Int32, false]
                );

            FieldCollection.Add(
                GARRERIAMain.FieldManager[TableName, "ASK_TYPE", DbType.String, false]
                );

            // A comma-separated list of column names stored in ExcludedFieldList; none of them
            // appear in the FieldCollection built above.
            ExcludedFieldList = "TABLE_NAME , GROUP_NAME , SUB_GROUP_NAME , ORGANIZATION_NAME , POSITION_NAME , PAY_TRF_MODE_NAME , TABLE_ID , GROUP_ID" +
                ",ASK_TYPE_NAME, REASON, FIELD, FIELD_NAME, OLD_DATA, NEW_DATA, OLD_NAME, NEW_NAME, REPORTTO";
        }

        #region <| Data Representation Methods |>


        private static string GetSqlString_GetData()
        {
            // Every query in this class starts from this text, and the callers append their own
            // clauses with string.Concat.
            return " SELECT * FROM HR_ASK_POSITION ";
        }
        #endregion
        #region <| Data Manipulation Methods |>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup tables are loaded or touched.
            if (NoDanhmuc == false)
            {

                // The IndexOf check keeps each lookup table from being added twice to the shared
                // DataSet, because DataSet.Tables rejects a duplicate name.
                if (DataSet.Tables.IndexOf("Hr_Ask_Class") < 0)
                {
                    var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Ask_Class", "Group_ID", "Name");
                    foreach (DataRow row in DataSet.Tables["Hr_Ask_Class"].Rows)
                    {
                        var dr = row;
                        // Rows.Find searches on the primary key of the ASK_CLASS table, so that
                        // table must define one.
                        var classrow = HRMBusiness.ASK.Hr_Ask_Class.ASK_CLASS(GARRERIAMain).Rows.Find(dr["Ask_Class"]);

                        dr["Class_Name"] = classrow["Group_Name"].ToString();
                    }
                }
                if (DataSet.Tables.IndexOf("Hr_Ask_Reason") < 0)
                {
                    var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Ask_Reason", "Reason_ID", "Name");
                }
                if (DataSet.Tables.IndexOf("Hr_Employees") < 0)
                {
                    var dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employees", "Employee_ID", "Name");
                }

                if (DataSet.Tables.IndexOf("Hr_Ask_Type") < 0)
                {
                    // Adds the table returned by Hr_Ask_Type.ASK_TYPE, instead of a localized
                    // copy, under the name that the IndexOf check tests.
                    DataSet.Tables.Add(HRMBusiness.ASK.Hr_Ask_Type.ASK_TYPE(GARRERIAMain));
                }
            }
        }
        public override void LoadEmptyData()
        {
            //0
            var strSql = string.Concat(GetSqlString_GetData(), "WHERE @C=@C ");
            //1
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            //2
            if (DataTable != null) DataTable.Clear();
            //3
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            //4 
            DataTable = DataSet.Tables[TableName];

            //7
            LoadOtherDm();
        }
        /// <summary>
        /// Each branch clears DataTable before LoadDataSet refills it under TableName, and then
        /// points DataTable back at DataSet.Tables[TableName]. If Position_id is longer than 2 but
        /// starts with neither "D" nor "P", no query runs and DataTable keeps its old rows.
        /// </summary>
        public override void LoadData()
        {
            //1
            DbCommand cmd = null;

            //2
            string strSql = string.Concat(GetSqlString_GetData(), "ORDER BY START_DATE");
            //4
            if(GARRERIAMain.IsWeb)
            {
                //TableReference
                strSql = string.Concat(strSql, " WHERE EMPLOYEE_ID IN (SELECT EMPLOYEE_ID FROM HR_EMPLOYEES WHERE COMPANY_OPERATION_ID = @COMPANY_OPERATION_ID ");
                // Only when this test passes is the LINE_MANAGER_ID filter added inside the
                // subquery, and the closing parenthesis is appended afterwards in either case.
                if (Position_id != null)
                {
                    strSql = string.Concat(strSql, " AND LINE_MANAGER_ID LIKE '%[' + @ORDER_TO_APPROVE + ']%'");
                }
                strSql = string.Concat(strSql, " )");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
               
                // The Position_id string is bound here as the company parameter, and ASK_TYPE is
                // bound next beside it.
                GARRERIAMain.DbMain.AddInParameter(cmd, "COMPANY_OPERATION_ID", DbType.Int32, Position_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ASK_TYPE", DbType.Int32, ASK_TYPE);
                //4
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // Fills Ask_Class_Name for each loaded row; when no ASK_CLASS row matches the
                // Ask_Class value, it is set to string.Empty rather than left null.
                foreach (DataRow row in DataTable.Rows)
                {
                    var dr = row;
                    var classrow = HRMBusiness.ASK.Hr_Ask_Class.ASK_CLASS(GARRERIAMain).Rows.Find(dr["Ask_Class"]);
                    if (classrow != null)
                    dr["Ask_Class_Name"] = classrow["Group_Name"].ToString();
                    else
                        dr["Ask_Class_Name"] = string.Empty;
                }
                // The early return skips the non-web branches below.
                return;
            }
            else
            if (v_position_id.Length > 2)
            {
                // Only the first character is tested, and the whole Position_id, prefix included,
                // is passed to Functions.ToInt32 for the parameter.
                if (v_position_id.Substring(0, 1) == "D")
                {
                    //TableReference
                    strSql = string.Concat(strSql, " WHERE DEPARTMENT_ID = @DEPARTMENT_ID ");
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                    //3
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DEPARTMENT_ID", DbType.Int32, GARRERIA.Base.Utilities.Functions.ToInt32(Position_id));
                    //4
                    if (DataTable != null)
                        DataTable.Clear();
                    // Same clear, reload and name-fill pattern as the web branch.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];
                    foreach (DataRow row in DataTable.Rows)
                    {
                        var dr = row;
                        var classrow = HRMBusiness.ASK.Hr_Ask_Class.ASK_CLASS(GARRERIAMain).Rows.Find(dr["Ask_Class"]);
                        if (classrow != null)
                            dr["Ask_Class_Name"] = classrow["Group_Name"].ToString();
                        else
                            dr["Ask_Class_Name"] = string.Empty;
                    }

                    //7
                    RefreshDm();
                    // Of the four branches, only this department branch calls RefreshDm before
                    // returning.
                    return;
                }
                else
            if (v_position_id.Substring(0, 1) == "P")
                {
                    //TableReference
                    strSql = string.Concat(strSql, " WHERE POSITION_ID = @POSITION_ID ");
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                    //3
                    GARRERIAMain.DbMain.AddInParameter(cmd, "POSITION_ID", DbType.Int32, GARRERIA.Base.Utilities.Functions.ToInt32(Position_id));

                    //4
                    if (DataTable != null)
                        DataTable.Clear();
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];

                    foreach (DataRow row in DataTable.Rows)
                    {
                        var dr = row;
                        var classrow = HRMBusiness.ASK.Hr_Ask_Class.ASK_CLASS(GARRERIAMain).Rows.Find(dr["Ask_Class"]);
                        if (classrow != null)
                            dr["Ask_Class_Name"] = classrow["Group_Name"].ToString();
                        else
                            dr["Ask_Class_Name"] = string.Empty;
                    }
                }



            }
            else
            {
                //TableReference
                strSql = string.Concat(strSql, " WHERE COMPANY_OPERATION_ID = @COMPANY_OPERATION_ID");
                // No parameter is added to this command before it runs, unlike the department and
                // position branches.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                //4
                if (DataTable != null)
                    DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                // Same lookup as the other branches: a missing class gives an empty
                // Ask_Class_Name, so later readers never see DBNull in that column.
                foreach (DataRow row in DataTable.Rows)
                {
                    var dr = row;
                    var classrow = HRMBusiness.ASK.Hr_Ask_Class.ASK_CLASS(GARRERIAMain).Rows.Find(dr["Ask_Class"]);
                    if (classrow != null)
                        dr["Ask_Class_Name"] = classrow["Group_Name"].ToString();
                    else
                        dr["Ask_Class_Name"] = string.Empty;
                }
            }
        }
        #endregion
        #endregion
    }
}

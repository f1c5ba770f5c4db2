/*
 * Loads the yearly employee salary rows and their column configuration into the object's DataSet.
 * LoadEmptyData builds the schema first: a four-column primary key, extra numeric columns from
 * ARR_LIST_COLUMN_TMP and a keyed BoxTitle table. LoadData then fills the table with one of two
 * commands chosen by the timekeeping type field, loads the BoxTitle captions and derives
 * VALUE_MARKED from VALUE. LoadDataConfig stores the form name that LoadData's title query reads,
 * reloads the salary config and rebuilds the column-to-position-type map that Get_Cal_Pos_Type
 * answers from.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using Microsoft.VisualBasic;

namespace GARRERIA.HRMBusiness.PR
{
    #region Pr_Employee_Salary_Year
    public partial class Pr_Employee_Salary_Year : GARRERIA.Base.Classes.ObjectBase
    {
        #region Func
        /// <summary>
        /// Stores the form name and refreshes the config. On a call where
        /// mPr_Employee_Salary_Config is still null it is only created; the load and the map
        /// rebuild run on calls where it already exists.
        /// </summary>
        public void LoadDataConfig(string _name_form)
        {
            c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;
            if (mPr_Employee_Salary_Config == null)
            {
                mPr_Employee_Salary_Config = new Pr_Employee_Salary_Config(GARRERIAMain, false);
            }
            else
            {
                // The config is filtered by the same start-date field LoadData uses as FromDate,
                // with the form name and timekeeping type upper-cased before LoadData runs on it.
                mPr_Employee_Salary_Config.Day_Start = cb8d368a79b7aad7e47559a9683fcd4d0;
                mPr_Employee_Salary_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
                mPr_Employee_Salary_Config.Timekeeping_type = c70d6f5559b639748edaab1992ccf65d2.ToUpper();
                mPr_Employee_Salary_Config.LoadData();
                //Fill pos_type
                mColumn_Pos_Type = new Hashtable();
                // mColumn_Pos_Type was just replaced by a new Hashtable, so config rows removed
                // since the last call leave no stale entries.
                foreach (DataRow dr in mPr_Employee_Salary_Config.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Both checks use CompareMethod.Text, so they ignore case: a CalPosType of
                        // "" or any casing of Pr_Calculate_Position_Type.NONE keeps the column out
                        // of the map, and Get_Cal_Pos_Type later returns empty for it.
                        if (Strings.StrComp(dr[Pr_Employee_Salary_Config.COL.COLUMN_CalPosType.ToString()].ToString(), string.Empty, CompareMethod.Text) != 0)
                        {
                            if (Strings.StrComp(dr[Pr_Employee_Salary_Config.COL.COLUMN_CalPosType.ToString()].ToString(), Pr_Calculate_Position_Type.NONE, CompareMethod.Text) != 0)
                            {
                                UpdateColumnPosType(dr[Pr_Employee_Salary_Config.COL.FIELDS.ToString()].ToString(),
                                        dr[Pr_Employee_Salary_Config.COL.COLUMN_CalPosType.ToString()].ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Insert-or-replace, because Hashtable.Add throws on an existing key. If two config rows
        /// share a FIELDS value, the later row's position type wins.
        /// </summary>
        public void UpdateColumnPosType(object key, Object value)
        {
            if (mColumn_Pos_Type.ContainsKey(key))
            {
                mColumn_Pos_Type[key] = value;
            }
            else
            {
                mColumn_Pos_Type.Add(key, value);
            }
        }

        /// <summary>
        /// Same insert-or-replace rule as UpdateColumnPosType, applied to hashList_All_Column_Tmp.
        /// </summary>
        public void UpdateColumnTmp_Index(object key, Object value)
        {
            if (hashList_All_Column_Tmp.ContainsKey(key))
            {
                hashList_All_Column_Tmp[key] = value;
            }
            else
            {
                hashList_All_Column_Tmp.Add(key, value);
            }
        }

        /// <summary>
        /// Keys were stored as strings from the FIELDS column, so the lookup matches exact,
        /// case-sensitive text; an unmapped column gives string.Empty rather than null.
        /// </summary>
        public string Get_Cal_Pos_Type(string column_name)
        {
            if (mColumn_Pos_Type.ContainsKey(column_name))
            {
                return mColumn_Pos_Type[column_name].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion
        #region Hàm Load dữ liệu
        public override void LoadData()
        {
            //Check accout data
            bool tmp_LockData = Check_LockData(cb8d368a79b7aad7e47559a9683fcd4d0);

            string cmd;
            DbCommand dbCmd;
            // StrComp treats null as empty. A blank timekeeping type therefore takes the second
            // command, which groups by Group3_ID and sends no @TimeKeeping_Type parameter. Any
            // other value uses Group2_ID and passes the type.
            if ((Strings.StrComp(c70d6f5559b639748edaab1992ccf65d2, string.Empty, Microsoft.VisualBasic.CompareMethod.Text) != 0))
            {
                string[] arr = CMDTools.GetArrayStringCommand(CMDValues.SP_PR_EMPLOYEE_SALARY_YEAR);
                arr[(int)CMDValues.SP_Order.CommandText] = "PR";
                arr[(int)CMDValues.SP_Order.TableName] = TableName;
                arr[(int)CMDValues.SP_Order.OriginalName] = "vPr_Employee_Salary_Year";
                arr[(int)CMDValues.SP_Order.NewName] = TableName;
                arr[(int)CMDValues.SP_Order.Column] = "Group2_ID";
                arr[(int)CMDValues.SP_Order.FromDate] = GARRERIAMain.BuildParameterName("FromDate");
                arr[(int)CMDValues.SP_Order.FieldFromDate] = cb8d368a79b7aad7e47559a9683fcd4d0;
                arr[(int)CMDValues.SP_Order.ToDate] = GARRERIAMain.BuildParameterName("ToDate");
                arr[(int)CMDValues.SP_Order.FieldToDate] = c8243badc6a5905726e2f04ab7b07a33a;
                arr[(int)CMDValues.SP_Order.Type] = GARRERIAMain.BuildParameterName("@TimeKeeping_Type");
                // Users whose OrganizationID matches OW.Organization.TONG_CONG_TY
                // (case-insensitively) get no organization filter. Every other user has
                // Organization_ID filtering added to LastWhere before ConvertLastWhere finishes
                // the clause.
                if ((Strings.StrComp(GARRERIAMain.UserInfo.OrganizationID, OW.Organization.TONG_CONG_TY, CompareMethod.Text) != 0))
                {
                    //Organization
                    arr[(int)CMDValues.SP_Order.LastWhere] = Organization_Filter(arr[(int)CMDValues.SP_Order.LastWhere], "Organization_ID");
                }
                //Ket chuoi
                arr[(int)CMDValues.SP_Order.LastWhere] = CMDTools.ConvertLastWhere(arr[(int)CMDValues.SP_Order.LastWhere]);
                cmd = CMDTools.ConvertArrayToCommandText(arr);

                // The parameter names given to AddInParameter below must match the names built
                // with BuildParameterName above, or the command text and its parameters will not
                // line up.
                dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);

                GARRERIAMain.DbMain.AddInParameter(dbCmd, "FromDate", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "ToDate", DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "@TimeKeeping_Type", DbType.String, c70d6f5559b639748edaab1992ccf65d2);

                // Both the current DataTable and the DataSet table of that name are cleared, so
                // the load starts from an empty table.
                if (DataTable != null) { DataTable.Clear(); }
                if (DataSet.Tables[TableName] != null)
                {
                    DataSet.Tables[TableName].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                string[] arr = CMDTools.GetArrayStringCommand(CMDValues.SP_PR_EMPLOYEE_SALARY_YEAR_2);
                arr[(int)CMDValues.SP_Order.CommandText] = "PR";
                arr[(int)CMDValues.SP_Order.TableName] = TableName;
                arr[(int)CMDValues.SP_Order.OriginalName] = "vPr_Employee_Salary_Year";
                arr[(int)CMDValues.SP_Order.NewName] = TableName;
                arr[(int)CMDValues.SP_Order.Column] = "Group3_ID";
                arr[(int)CMDValues.SP_Order.FromDate] = GARRERIAMain.BuildParameterName("FromDate");
                arr[(int)CMDValues.SP_Order.FieldFromDate] = cb8d368a79b7aad7e47559a9683fcd4d0;
                arr[(int)CMDValues.SP_Order.ToDate] = GARRERIAMain.BuildParameterName("ToDate");
                arr[(int)CMDValues.SP_Order.FieldToDate] = c8243badc6a5905726e2f04ab7b07a33a;
                if ((Strings.StrComp(GARRERIAMain.UserInfo.OrganizationID, OW.Organization.TONG_CONG_TY, CompareMethod.Text) != 0))
                {
                    //Organization
                    arr[(int)CMDValues.SP_Order.LastWhere] = Organization_Filter(arr[(int)CMDValues.SP_Order.LastWhere], "Organization_ID");
                }
                //Ket chuoi
                arr[(int)CMDValues.SP_Order.LastWhere] = CMDTools.ConvertLastWhere(arr[(int)CMDValues.SP_Order.LastWhere]);
                cmd = CMDTools.ConvertArrayToCommandText(arr);

                dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);

                GARRERIAMain.DbMain.AddInParameter(dbCmd, "FromDate", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
                GARRERIAMain.DbMain.AddInParameter(dbCmd, "ToDate", DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);

                if (DataTable != null) { DataTable.Clear(); }
                GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }

            //Title
            cmd = CMDTools.StringFormat(CMDValues.SP_SYS_GETBOXTILE_FORM_PR, GARRERIAMain.BuildParameterName("lblName"), c7cf66d81fa2ed8227f4f28985b6bbcf7);
            // Loads the column captions for the form whose name LoadDataConfig stored into the
            // BoxTitle table. The old rows are cleared before the load.
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "lblName", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);

            if (DataSet.Tables["BoxTitle"] != null) { DataSet.Tables["BoxTitle"].Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, "BoxTitle");

            // VALUE_MARKED keeps the text after the last '/' in VALUE. For example, "8/7.5" gives
            // "7.5" and "a/b/c" gives "c". A value with no '/' is copied whole. Deleted rows are
            // skipped because reading their fields would throw.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    string[] work = dr[Pr_TimeKeeping_Attendence.COL.VALUE.ToString()].ToString().Split('/');
                    if (work.Length > 1)
                    {
                        string vl = work[work.Length - 1];
                        dr[Pr_TimeKeeping_Attendence.COL.VALUE_MARKED.ToString()] = vl;
                    }
                    else
                    {
                        dr[Pr_TimeKeeping_Attendence.COL.VALUE_MARKED.ToString()] = dr[Pr_TimeKeeping_Attendence.COL.VALUE.ToString()];
                    }
                }
            }
            // Marks the VALUE_MARKED edits and the freshly loaded rows in every table of the
            // DataSet as unchanged. A later save will then not treat them as user modifications.
            DataSet.AcceptChanges();

            // Built as a separate DataView, so its sort and filter do not affect
            // DataTable.DefaultView, which LoadEmptyData sets up as view_DataTable.
            view_DataTable_Total = new DataView(DataTable);
            view_DataTable_Total.Sort = "Created_Date";
            view_DataTable_Total.RowFilter = "";
        }
        #endregion
        #region Hàm Load cấu trúc
        public override void LoadEmptyData()
        {
            //Others datasource
            LoadOtherDm();

            string cmd;
            DbCommand dbCmd;

            // Loads TableName with the filter CMDValues.SQLFalse so the DataTable picks up the
            // table's column layout. The other lookup data from LoadOtherDm is loaded just before.
            cmd = CMDTools.StringFormat("Select * From {0} Where {1}", TableName, CMDValues.SQLFalse);
            dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            if (DataTable != null) { DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            // The primary key set next combines timekeeping, employee, department and organization
            // IDs. A second row with the same four values is rejected by the table.
            DataTable = DataSet.Tables[TableName];

            //Primary key
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[Pr_TimeKeeping_Attendence.COL.TIMEKEEPING_ID.ToString()], DataTable.Columns[Fs_Employees.COL.EMPLOYEE_ID.ToString()], DataTable.Columns[Fs_Department.COL.DEPARTMENT_ID.ToString()], DataTable.Columns[Fs_Organization.COL.ORGANIZATION_ID.ToString()] };

            // Names already present are skipped because Columns.Add throws on a duplicate name,
            // which keeps repeated calls working. Each new column is a Single defaulting to 0, so
            // added rows start at zero rather than DBNull.
            for (int i = 0; i <= ARR_LIST_COLUMN_TMP.Length - 1; i++)
            {
                if (DataSet.Tables[TableName].Columns.Contains(ARR_LIST_COLUMN_TMP[i]))
                {
                    continue;
                }
                DataColumn col = new DataColumn(ARR_LIST_COLUMN_TMP[i], Type.GetType("System.Single"));
                col.DefaultValue = 0;
                DataSet.Tables[TableName].Columns.Add(col);
            }

            // Created only once, keyed on Timekeeping_ID, so each timekeeping ID can hold a single
            // caption row when LoadData fills BoxTitle.
            if (DataSet.Tables["BoxTitle"] == null)
            {
                System.Data.DataTable TableTMP;
                TableTMP = new System.Data.DataTable("BoxTitle");
                DataColumn Column1 = TableTMP.Columns.Add("Timekeeping_ID", Type.GetType("System.String"));
                DataColumn Column2 = TableTMP.Columns.Add("ColTitle", Type.GetType("System.String"));
                DataColumn Column3 = TableTMP.Columns.Add("Title", Type.GetType("System.String"));
                DataSet.Tables.Add(TableTMP);
                System.Data.DataTable Table;
                Table = DataSet.Tables["BoxTitle"];
                DataColumn[] PrimaryKeyColumns = new DataColumn[1];
                PrimaryKeyColumns[0] = DataSet.Tables["BoxTitle"].Columns["Timekeeping_ID"];
                Table.PrimaryKey = PrimaryKeyColumns;
            }

            // DefaultView is shared by the table, so this sort applies to anything bound directly
            // to DataTable.
            view_DataTable = DataTable.DefaultView;
            view_DataTable.Sort = "Created_Date";
        }
        #endregion
    }
    #endregion
}

/*
 * Builds an editable grid for one uniform dispensing batch. Each detail line of an employee is
 * widened with three numeric columns per uniform: the employee's allocation for the working year,
 * a Month_Periods quota and the gap between the two. LoadOtherDm first caches lookup tables in the
 * shared DataSet: the uniform rules with their computed quota, the uniform master (optionally
 * narrowed by organisation) and a short uniform list. LoadFields and LoadData both read those
 * tables, so LoadOtherDm has to run before either of them. LoadData fills the per-uniform columns
 * through fc_CheckUniform, and allocations with no matching rule go into a text list instead.
 * LoadEmptyData builds a similar grid from all staff and the uniforms tied to their main position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GST = GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System.Data.Common;
using System.Data;

namespace GARRERIA.HRMBusiness.Uniform
{
    /// <summary>
    /// Lookup tables loaded into the base DataSet are kept across calls, because LoadOtherDm loads
    /// only the tables that are missing.
    /// </summary>
    public class Hr_Uniform_Info_Temp : ObjectBase
    {
        #region Variables
        public String UniformList                          = string.Empty;
        /// <summary>
        /// Expected as org IDs wrapped in and separated by commas, e.g. ",A,B,". The SQL filters
        /// search it for ',' + Org_ID + ',', and LoadOtherDm strips the first and last character to
        /// get "A,B".
        /// </summary>
        private string _list_Org_ID                        = string.Empty;
        private string _list_Position_ID                   = string.Empty;

        #endregion
        #region Constructors
        public Hr_Uniform_Info_Temp(GARRERIAMain garreriaMain)
            : base(garreriaMain, "Hr_Uniform_Info_Temp")
        {
            // LoadData runs first because it calls LoadOtherDm, which loads the Hr_Uniform table
            // that LoadFields iterates. List_Org_ID is still empty here, so this first load is
            // unfiltered.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty set, LoadData is skipped and only the lookup tables are loaded, as
        /// LoadFields needs Hr_Uniform to build the per-uniform columns.
        /// </summary>
        public Hr_Uniform_Info_Temp(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Uniform_Info_Temp")
        {
            if (!isempty)
            {
                LoadData();
            }
            else
                LoadOtherDm();
            LoadFields();
        }

        /// <summary>
        /// Only LoadFields runs, so the Hr_Uniform table it reads must already be present in the
        /// base DataSet.
        /// </summary>
        public Hr_Uniform_Info_Temp(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, "Hr_Uniform_Info_Temp")
        {
            LoadFields();
        }
        #endregion Constructors
        #region Properties

        /// <summary>
        /// Setting this reloads nothing by itself. It takes effect on the next LoadData or
        /// LoadOtherDm call, and while it is non-empty LoadOtherDm re-queries Hr_Uniform on every
        /// call.
        /// </summary>
        public String List_Org_ID
        {
            get
            {
                return _list_Org_ID;
            }
            set
            {
                _list_Org_ID = value;
            }
        }

        public String List_Position_ID
        {
            get
            {
                return _list_Position_ID;
            }
            set
            {
                _list_Position_ID = value;
            }
        }

        #endregion
        #region Methods
        /// <summary>
        /// The field list mirrors the columns LoadData selects: thirteen fixed fields, plus three
        /// Int64 fields named after the Uniform_ID of each non-deleted Hr_Uniform row.
        /// </summary>
        public override void LoadFields()
        {
            // Rebuilt from scratch on each call, so uniforms removed from Hr_Uniform, e.g. by the
            // org filter, lose their fields.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.String, false));
            // Filled from the detail's Sel column in LoadData and set to 1 for every row in
            // LoadEmptyData.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Selected", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Uniform_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Uniform_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Org_Name", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Org_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Staff_Status", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dispensing_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Amount_Uniform_Dispensered", DbType.Int64, false));//so luong phat ra
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Amount_Uniform_Wastage", DbType.Int64, false));//so luong hao
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Amount_Uniform_Exchange", DbType.Int64, false));//so luong thieu
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Uniform_List", DbType.String, false));

            // Example: uniform U01 yields fields U01 (allocated quantity), U01_Num (Month_Periods
            // quota) and U01_MaxRemain (gap), matching the aliases built in LoadData.
            foreach (DataRow dr in base.DataSet.Tables["Hr_Uniform"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, dr["Uniform_ID"].ToString(), DbType.Int64, false));
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, dr["Uniform_ID"].ToString() + "_Num", DbType.Int64, false));
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, dr["Uniform_ID"].ToString() + "_MaxRemain", DbType.Int64, false));
                }
            }

            // Comma-separated names handed to the base class. Org_Name and Uniform_Name are in
            // FieldCollection above, while Position_Full_Name exists only as a query column.
            ExcludedFieldList = "Org_Name,Position_Full_Name,Uniform_Name";
        }

        /// <summary>
        /// Runs two queries and a fill pass: first the detail lines of the current batch, then the
        /// working year's allocations keyed by employee and uniform, then a nested loop that writes
        /// per-uniform values into each detail row.
        /// </summary>
        public override void LoadData()
        {
            // Must come first, because it creates Hr_Uniform, Hr_Uniform_Level and
            // Hr_Uniform_Short, which the SQL builder and the fill loop below read.
            LoadOtherDm();
            var date_Int       = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);
            string sqlCommand  = string.Empty;
            string strUnifomrs = string.Empty;

            foreach (DataRow dr in base.DataSet.Tables["Hr_Uniform"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Adds three zero-valued BIGINT placeholder columns per uniform, e.g. ",CAST(0
                    // AS BIGINT) AS U01,CAST(0 AS BIGINT) AS U01_Num,CAST(0 AS BIGINT) AS
                    // U01_MaxRemain". The cast makes them Int64 columns, matching the types in
                    // LoadFields.
                    string[] strSub      = { strUnifomrs, "\r\n                ,CAST(0 AS BIGINT) AS ", dr["Uniform_ID"].ToString(), ",CAST(0 AS BIGINT) AS ", dr["Uniform_ID"].ToString(), "_Num,CAST(0 AS BIGINT) AS ", dr["Uniform_ID"].ToString(), "_MaxRemain" };
                    strUnifomrs = string.Concat(strSub);
                }
            }

            // Keeps detail lines of the employee's main position that have a positive quantity,
            // dispensed or wastage amount, for one batch only. Amount_Uniform_Payable is the
            // excess of dispensed over quantity: quantity 2 and dispensed 3 give 1, while
            // dispensed 2 gives 0. Uniform_List starts empty and is filled below.
            sqlCommand =   string.Concat("\r\n                        SELECT \r\n                Hr_Uniform_Dispensing_Detail.Sel As Is_Selected,\r\n                Hr_Uniform_Dispensing_Detail.Level_ID,\r\n                Hr_Uniform_Level.Level_Code,\r\n                Hr_Uniform_Level.Level_Name,\r\n                Hr_Uniform_Dispensing_Detail.Stage,\r\n                Hr_Uniform_Dispensing.is_Personal,\r\n                Hr_Uniform_Dispensing_Detail.Employee_ID As Employee_ID,\r\n                Hr_Uniform_Dispensing_Detail.Uniform_ID,\r\n                Hr_Uniform_Dispensing_Detail.Uniform_Name As Uniform_Name_Short,\r\n\t\t\t\tHr_Uniform.Uniform_Name,\r\n                Hr_Staff_Contract.Org_ID,\r\n                Hr_Staff_Contract.Org_Name AS Org,\r\n                F.Position_ID As Position_ID,\r\n                F.Position_ID As Position_Full_Name,\r\n                Hr_Staff_Profile.Staff_Status,\r\n                Hr_Uniform_Dispensing_Detail.Amount_Uniform_Quantity,\r\n                Hr_Uniform_Dispensing_Detail.Amount_Uniform_Dispensered,\r\n                Hr_Uniform_Dispensing_Detail.Amount_Uniform_Wastage,\r\n                Hr_Uniform_Dispensing_Detail.Amount_Uniform_Exchange,\r\n                CASE WHEN Hr_Uniform_Dispensing_Detail.Amount_Uniform_Quantity < Hr_Uniform_Dispensing_Detail.Amount_Uniform_Dispensered THEN Hr_Uniform_Dispensing_Detail.Amount_Uniform_Dispensered - Hr_Uniform_Dispensing_Detail.Amount_Uniform_Quantity \r\n                ELSE 0 END AS Amount_Uniform_Payable,\r\n                Attn_Calendar_Row_Month.Calendar_Year,\r\n                Attn_Calendar_Row_Month.Calendar_Month,\r\n                Attn_Calendar_Row_Month.Calendar_Code,\r\n                Attn_Calendar_Row_Month.Month_Name,\r\n                Hr_Uniform_Dispensing_Detail.ID,\r\n                Hr_Uniform_Dispensing_Detail.Dispensing_ID,\r\n                Hr_Uniform_Dispensing_Detail.Row_ID,\r\n                Hr_Uniform_Dispensing_Detail.Edited_User_Code,\r\n                Hr_Uniform_Dispensing_Detail.Edited_Machine_Code,\r\n                Hr_Uniform_Dispensing_Detail.Edited_Date_Int,\r\n                Hr_Uniform_Dispensing_Detail.Created_User_Code,\r\n                Hr_Uniform_Dispensing_Detail.Created_Machine_Code,\r\n                Hr_Uniform_Dispensing_Detail.Created_Date_Int,\r\n                '' AS Uniform_List", strUnifomrs, "\r\n                FROM Hr_Uniform_Dispensing_Detail \r\n                 LEFT JOIN Hr_Uniform_Dispensing ON  Hr_Uniform_Dispensing.Dispensing_ID = Hr_Uniform_Dispensing_Detail.Dispensing_ID\r\n                LEFT JOIN Hr_Uniform ON Hr_Uniform.Uniform_ID = Hr_Uniform_Dispensing_Detail.Uniform_ID\r\n                LEFT JOIN Hr_Staff_Profile ON Hr_Staff_Profile.Employee_ID = Hr_Uniform_Dispensing_Detail.Employee_ID\r\n                LEFT JOIN Hr_Staff_Contract ON Hr_Staff_Contract.Employee_ID = Hr_Staff_Profile.Employee_ID\r\n                LEFT JOIN Hr_Staff_Position AS E ON E.Employee_ID = Hr_Staff_Profile.Employee_ID\r\n                LEFT JOIN Hr_Position AS F ON F.Position_ID = E.Position_ID\r\n                LEFT JOIN Hr_Uniform_Level ON Hr_Uniform_Level.Level_ID = Hr_Uniform_Dispensing_Detail.Level_ID\r\n                LEFT JOIN Attn_Calendar_Row_Month ON Attn_Calendar_Row_Month.Calendar_Month = Hr_Uniform_Dispensing.Calendar_Month AND Attn_Calendar_Row_Month.Calendar_Year = Hr_Uniform_Dispensing.Calendar_Year\r\n                WHERE ISNULL(E.Is_Main_Position,0) = 1 and (Hr_Uniform_Dispensing_Detail.Amount_Uniform_Quantity > 0 OR Hr_Uniform_Dispensing_Detail.Amount_Uniform_Dispensered > 0 OR Hr_Uniform_Dispensing_Detail.Amount_Uniform_Wastage >0)\r\n                AND Hr_Uniform_Dispensing_Detail.Dispensing_ID = ", GARRERIAMain.BuildParameterName("Dispensing_ID"));
            if (List_Org_ID != string.Empty)
            {
                // Example: List_Org_ID ",A,B," keeps a row with Org_ID B, since ",B," occurs in
                // it. Single quotes are doubled because the list is spliced into the SQL text.
                sqlCommand = string.Concat(sqlCommand, " AND CHARINDEX(',' + Hr_Staff_Contract.Org_ID + ',', '", List_Org_ID.Replace("'", "''"), "') > 0");
            }

            sqlCommand = string.Concat(sqlCommand, " Order by Hr_Staff_Profile.Employee_ID");

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            // Cleared first so that a repeated LoadData replaces the rows instead of adding to the
            // existing table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // The batch comes from the Dispensing_ID system variable, so that variable has to be
            // set before LoadData runs.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Dispensing_ID", DbType.String, GARRERIAMain.SystemVars.GetSystemVar("Dispensing_ID").ToString());
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            // Re-binds DataTable to the filled table, which also covers the first load, when
            // DataTable was still null.
            DataTable = base.DataSet.Tables[TableName];

            // Loads allocations for the working year only. Rows without a uniform are dropped, so
            // no part of the composite key set below is null.
            sqlCommand = string.Concat(@"SELECT Hr_Uniform_Info.Employee_ID, Hr_Uniform_Info.Uniform_ID, Hr_Uniform_Info.Uniform_Qty
                            FROM Hr_Uniform_Info
                                LEFT JOIN Hr_Staff_Profile ON Hr_Staff_Profile.Employee_ID = Hr_Uniform_Info.Employee_ID
                                LEFT JOIN Hr_Staff_Contract ON Hr_Staff_Contract.Employee_ID = Hr_Staff_Profile.Employee_ID
                            WHERE Hr_Uniform_Info.Working_Year = ", GARRERIAMain.BuildParameterName("Working_Year"), @"
                                AND Hr_Uniform_Info.Uniform_ID IS NOT NULL");

            if (List_Org_ID != string.Empty)
            {
                sqlCommand = string.Concat(sqlCommand, " AND CHARINDEX(',' + Hr_Staff_Contract.Org_ID + ',', '", List_Org_ID.Replace("'", "''"), "') > 0");
            }

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The year comes from GARRERIAMain.WorkingYear, not from the calendar year of the
            // batch.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Working_Year", DbType.Int32, GARRERIAMain.WorkingYear);

            // Cleared before reloading, for the same reason as the main table.
            if (DataSet.Tables["Hr_Uniform_Info"] != null)
            {
                DataSet.Tables["Hr_Uniform_Info"].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "Hr_Uniform_Info");
            // The (Employee_ID, Uniform_ID) key lets Rows.Find below fetch one allocation per
            // pair. Setting the key throws if the query returns a pair twice.
            DataSet.Tables["Hr_Uniform_Info"].PrimaryKey = new DataColumn[]
            {
                DataSet.Tables["Hr_Uniform_Info"].Columns["Employee_ID"]
                , DataSet.Tables["Hr_Uniform_Info"].Columns["Uniform_ID"]
            };

            // Every detail row is paired with every Hr_Uniform_Short row, so each row gets values
            // for all uniforms, not only for the uniform on its own detail line.
            foreach (DataRow dr in base.DataTable.Rows)
            {
                foreach (DataRow dr_Uniform in DataSet.Tables["Hr_Uniform_Short"].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && dr_Uniform.RowState != DataRowState.Deleted)
                    {
                        var dr_UniformFile = DataSet.Tables["Hr_Uniform_Info"].Rows.Find(new object[] {
                            dr["Employee_ID"]
                             ,dr_Uniform["Uniform_ID"]
                        });

                        if (dr_UniformFile != null)
                        {
                            // Returns the Hr_Uniform_Level row whose org, position and staff
                            // status rules fit this employee, or null when none fits.
                            var checkUniform = fc_CheckUniform(dr_Uniform["Uniform_ID"].ToString(), dr["Org_ID"].ToString(), dr["Position_ID"].ToString(), dr["Staff_Status"].ToString());
                            if (checkUniform != null)
                            {
                                dr[dr_Uniform["Uniform_ID"].ToString()] = dr_UniformFile["Uniform_Qty"];
                                dr[dr_Uniform["Uniform_ID"].ToString() + "_Num"] = checkUniform["Month_Periods"];
                                // _MaxRemain holds the absolute gap between allocation and
                                // Month_Periods, or the allocation itself when the two are equal:
                                // 5 and 2 give 3, 2 and 5 give 3, and 4 and 4 give 4.
                                if (Convert.ToInt32(dr_UniformFile["Uniform_Qty"]) > Convert.ToInt32(checkUniform["Month_Periods"]))
                                {
                                    dr[dr_Uniform["Uniform_ID"].ToString() + "_MaxRemain"] = Convert.ToInt32(dr_UniformFile["Uniform_Qty"]) - Convert.ToInt32(checkUniform["Month_Periods"]);
                                }
                                else if (Convert.ToInt32(dr_UniformFile["Uniform_Qty"]) < Convert.ToInt32(checkUniform["Month_Periods"]))
                                {
                                    dr[dr_Uniform["Uniform_ID"].ToString() + "_MaxRemain"] = Convert.ToInt32(checkUniform["Month_Periods"]) - Convert.ToInt32(dr_UniformFile["Uniform_Qty"]);
                                }
                                else
                                {
                                    dr[dr_Uniform["Uniform_ID"].ToString() + "_MaxRemain"] = Convert.ToInt32(dr_UniformFile["Uniform_Qty"]);
                                }
                            }
                            else if (dr["Uniform_List"].ToString() == string.Empty)
                            {
                                // An allocation with no matching rule is not put into a column but
                                // listed as text, one line per uniform: "- Shirt: 2" first, then
                                // "\r\n- Cap: 1" appended.
                                dr["Uniform_List"] = string.Concat("- ", dr_Uniform["Uniform_Name"].ToString(), ": ", dr_UniformFile["Uniform_Qty"].ToString());
                            }
                            else
                            {
                                string[] strList = { dr["Uniform_List"]?.ToString(), "\r\n- ", dr_Uniform["Uniform_Name"].ToString(), ": ", dr_UniformFile["Uniform_Qty"].ToString() };
                                dr["Uniform_List"] = string.Concat(strList);
                            }
                        }
                        else if (DataTable.Columns.Contains(dr_Uniform["Uniform_ID"].ToString()))
                        {
                            // Reached only when the uniform has a column. Hr_Uniform_Short is not
                            // org-filtered while Hr_Uniform can be, so a uniform may lack its
                            // three columns.
                            var checkUniform_Rac = fc_CheckUniform(dr_Uniform["Uniform_ID"].ToString(), dr["Org_ID"].ToString(), dr["Position_ID"].ToString(), dr["Staff_Status"].ToString());
                            if (checkUniform_Rac != null)
                            {
                                // With a matching rule but no allocation record, the allocation is
                                // zero and the full Month_Periods becomes both the quota and the
                                // remainder.
                                dr[dr_Uniform["Uniform_ID"].ToString()] = 0;
                                dr[dr_Uniform["Uniform_ID"].ToString() + "_Num"] = checkUniform_Rac["Month_Periods"];
                                dr[dr_Uniform["Uniform_ID"].ToString() + "_MaxRemain"] = checkUniform_Rac["Month_Periods"];
                            }
                            else
                            {
                                // With neither an allocation nor a rule, the quota and the
                                // remainder default to 1.
                                dr[dr_Uniform["Uniform_ID"].ToString()] = 0;
                                dr[dr_Uniform["Uniform_ID"].ToString() + "_Num"] = 1;
                                dr[dr_Uniform["Uniform_ID"].ToString() + "_MaxRemain"] = 1;
                            }
                        }
                    }
                    dr.EndEdit();
                }
            }

            // Runs only after every row is filled, so the computed columns are accepted together
            // with the loaded rows.
            this.AcceptChanges();
        }

        /// <summary>
        /// Builds a grid not tied to any batch: every staff profile row, joined to its main
        /// position and to the uniforms whose Position_ID list contains that position.
        /// </summary>
        public override void LoadEmptyData()
        {
            LoadOtherDm();
            string sqlCommand = string.Empty;
            string strUniforms = string.Empty;

            foreach (DataRow dr in base.DataSet.Tables["Hr_Uniform"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Uses the same per-uniform placeholder columns as LoadData, but as plain 0
                    // literals instead of BIGINT casts.
                    string[] strSub = { strUniforms, "\r\n                ,0 AS ", dr["Uniform_ID"].ToString(), ",0 AS ", dr["Uniform_ID"].ToString(), "_Num,0 AS ", dr["Uniform_ID"].ToString(), "_MaxRemain" };
                    strUniforms = string.Concat(strSub);
                }
            }

            // Hr_Uniform.Position_ID is matched as a comma-wrapped list: ",P1,P2," matches
            // position P2 through LIKE '%,P2,%'. Staff with no matching uniform still appear
            // through the left joins, with null uniform columns.
            sqlCommand = string.Concat(@"SELECT 
                1 As Is_Selected,
                Hr_Staff_Contract.Org_ID,Org.Org_Name As Org,Hr_Position.Position_ID As Position_ID,Hr_Position.Position_Full_Name AS Position_Full_Name,Hr_Staff_Profile.Employee_ID,Hr_Staff_Profile.Employee_Name,Hr_Staff_Profile.Staff_Status,Hr_Staff_Profile.Marital_Status,
                Hr_Uniform.Uniform_Name,Hr_Uniform.Uniform_Name_Short,Hr_Uniform.Uniform_Name_Temp AS Uniform_Name_Short,Hr_Uniform.Uniform_Name,Hr_Uniform.Uniform_Name,Hr_Uniform.Uniform_ID,Hr_Uniform.Uniform_Qty,Hr_Uniform.Max_Total_Qty_To_Change AS Max_Total_Qty,Hr_Uniform.Level_ID,Hr_Uniform.Pri AS Limit_Valued,
                Hr_Uniform_Info.Amount_Uniform_Quantity,Hr_Uniform_Info.Amount_Uniform_Dispensered,Hr_Uniform_Info.Amount_Uniform_Wastage,Hr_Uniform_Info.Amount_Uniform_Exchange,Hr_Uniform_Info.Amount_Uniform_Payable", strUniforms, @"
            FROM Hr_Staff_Profile
                LEFT JOIN Hr_Staff_Contract ON Hr_Staff_Contract.Employee_ID = Hr_Staff_Profile.Employee_ID
                LEFT JOIN Hr_Org As Org ON Org.Org_ID = Hr_Staff_Contract.Org_ID
                LEFT JOIN Hr_Staff_Position On Hr_Staff_Position.Employee_ID = Hr_Staff_Profile.Employee_ID AND Hr_Staff_Position.Is_Main_Position = 1
                LEFT JOIN Hr_Position AS Hr_Position ON Hr_Position.Position_ID = Hr_Staff_Position.Position_ID
                --Cap phat dong phuc theo vi tri
                LEFT JOIN Hr_Uniform ON (Hr_Uniform.Position_ID LIKE '%,' + Hr_Position.Position_ID + ',%')
                LEFT JOIN Hr_Uniform_Info ON Hr_Uniform_Info.Employee_ID = Hr_Staff_Profile.Employee_ID AND Hr_Uniform_Info.Uniform_ID = Hr_Uniform.Uniform_ID 
            ");

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // A key on Employee_ID alone needs one row per employee. Setting it throws if the
            // position join yields several uniforms for the same employee.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Employee_ID"] };
        }

        public override void SetRole()
        {
            // No role rules are applied for this object, because the base behaviour is replaced by
            // an empty body.
            return;
        }

        /// <summary>
        /// Each lookup table is loaded only when it is absent from the DataSet, so later calls
        /// reuse it. Hr_Uniform is the exception: it is re-queried whenever an org list is set.
        /// </summary>
        public override void LoadOtherDm()
        {
            //lay ngay thang ngay lam viec
            if (DataSet.Tables.IndexOf("Hr_Uniform_Level") < 0)
            {
                // Uses the server date, whose month drives the Month_Periods computation below.
                DateTime date_Int = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(GARRERIAMain);


                // Month_Periods is selected as a 0 placeholder and computed for each row in the
                // loop below.
                string sqlCommand_Uniform_Level = @"SELECT 
                    Hr_Uniform.Uniform_ID, Hr_Uniform.Org_ID, Hr_Uniform.Position_ID, Hr_Uniform.Staff_Status,
                    Hr_Uniform_Level.Level_ID, Hr_Uniform_Level.Level_Code, Hr_Uniform_Level.Level_Name,
                    Hr_Uniform_Level.Period_Month, Hr_Uniform.Max_Qty_To_Change,
                    0 AS Month_Periods
                    FROM Hr_Uniform
                        LEFT JOIN Hr_Uniform_Level ON Hr_Uniform_Level.Level_ID = Hr_Uniform.Level_ID"
                    + "";

                if (DataSet.Tables["Hr_Uniform_Level"] != null)
                {
                    DataSet.Tables["Hr_Uniform_Level"].Clear();
                }

                System.Data.Common.DbCommand dbCommand_Uniform_Level = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand_Uniform_Level);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand_Uniform_Level, DataSet, "Hr_Uniform_Level");

                // Keyed by Uniform_ID, so each uniform has at most one rule row. Setting the key
                // throws otherwise.
                DataSet.Tables["Hr_Uniform_Level"].PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Uniform_Level"].Columns["Uniform_ID"] };

                foreach (DataRow dr in DataSet.Tables["Hr_Uniform_Level"].Rows)
                {
                    // Scales Max_Qty_To_Change by the number of periods started up to the current
                    // month. Period 12 in May gives 1 times; period 3 in August gives 8 / 3 = 2
                    // with remainder 2, so 3 times; period 3 in June gives exactly 2 times.
                    if(Convert.ToInt32(dr["Period_Month"]) >= date_Int.Month)
                    {
                        dr["Month_Periods"] = dr["Max_Qty_To_Change"];
                    }    
                    else
                    {
                        // Period_Month must be a positive number. Convert.ToInt32 throws on the
                        // DBNull that the LEFT JOIN gives for a uniform without a level, and a
                        // zero period reaches this modulo and throws DivideByZeroException.
                        var m_Month = (Convert.ToInt32(date_Int.Month)) % Convert.ToInt32(dr["Period_Month"]);
                        var d_Month =  Convert.ToInt32(date_Int.Month) / Convert.ToInt32(dr["Period_Month"]);
                        if (m_Month > 0)
                        {
                            dr["Month_Periods"] = Convert.ToInt32(dr["Max_Qty_To_Change"]) * (d_Month + 1);
                        }
                        else
                        {
                            dr["Month_Periods"] = Convert.ToInt32(dr["Max_Qty_To_Change"]) * d_Month;
                        }
                    }    
                }

                // Accepts the computed values, so they do not stay as pending changes in this
                // table.
                DataSet.Tables["Hr_Uniform_Level"].AcceptChanges();
            }

            if (DataSet.Tables.IndexOf("Att_Calendar") < 0)
            {
                DataTable tbCalendar = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Att_Calendar", "", "*");
            }

            // Reloaded on every call while an org list is set, so uniforms deleted by an earlier
            // filter come back before the current list is applied.
            if (DataSet.Tables.IndexOf("Hr_Uniform") < 0 || _list_Org_ID != string.Empty)
            {
                string sqlCommand_Hr_Uniform = @"SELECT 
                            Hr_Uniform.Uniform_ID, Hr_Uniform.Uniform_Name, Hr_Uniform.Uniform_Name_Temp AS Uniform_Name_Short, Hr_Uniform.Org_ID, Hr_Uniform.Position_ID, Hr_Uniform.Max_Qty_To_Change
                            ,Hr_Uniform.Month_Remain, Hr_Uniform.Year_Remain
                            ,0 AS Amount_Uniform_Quantity, 0 AS Amount_Uniform_Dispensered, 0 AS Amount_Uniform_Wastage, 0 AS Amount_Uniform_Exchange,Hr_Uniform.Max_Total_Qty_To_Change
                            FROM Hr_Uniform ";

                if (DataSet.Tables["Hr_Uniform"] != null)
                {
                    DataSet.Tables["Hr_Uniform"].Clear();
                }
                
                var dbCommand_Hr_Uniform = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand_Hr_Uniform);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand_Hr_Uniform, DataSet, "Hr_Uniform");

                // The key serves Rows.Find in GetUniform_Name and GetUniform_Name_Short.
                DataSet.Tables["Hr_Uniform"].PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Uniform"].Columns["Uniform_ID"] };

                // The length check guards Substring, which needs at least the two wrapping commas:
                // ",A,B," becomes "A,B".
                if (_list_Org_ID.Length > 1)
                {
                    string string_list_Org_ID = _list_Org_ID.Substring(1, _list_Org_ID.Length - 2);

                    foreach (DataRow dr in DataSet.Tables["Hr_Uniform"].Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            // Uniforms with an empty Org_ID are kept for any org list; only those
                            // whose Org_ID fails the InList check are deleted.
                            if (dr["Org_ID"].ToString() != string.Empty)
                            {
                                if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(string_list_Org_ID, dr["Org_ID"].ToString()))
                                {
                                    dr.Delete();
                                }
                            }
                        }
                    }

                    // Removes the deleted rows from the table, so LoadFields and LoadData no
                    // longer see them.
                    DataSet.Tables["Hr_Uniform"].AcceptChanges();
                }
            }

            // Holds only uniforms with a null Is_Order and is not org-filtered. Its Pri order sets
            // the order of the lines in Uniform_List.
            if (DataSet.Tables.IndexOf("Hr_Uniform_Short") < 0)
            {
                string sqlCommand_Uniform_Short = @"SELECT 
                            Hr_Uniform.Uniform_ID,Hr_Uniform.Uniform_Name, Hr_Uniform.Max_Qty_To_Change
                            ,Hr_Uniform.Month_Remain, Hr_Uniform.Year_Remain
                            ,Hr_Uniform.Products_Volume,Hr_Uniform.Max_Total_Qty_To_Change,hr_uniform.Description,Hr_Uniform.Uniform_Name_Temp AS Uniform_Name_Short
                            FROM Hr_Uniform WHERE Hr_Uniform.Is_Order IS NULL order by Hr_Uniform.Pri ";

                var dbCommand_Uniform_Short = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand_Uniform_Short);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand_Uniform_Short, DataSet, "Hr_Uniform_Short");

                DataSet.Tables["Hr_Uniform_Short"].PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Uniform_Short"].Columns["Uniform_ID"] };
            }

            // The remaining lookups are loaded once through TableManager, with all their columns.
            if (DataSet.Tables.IndexOf("Hr_Staff_Position") < 0)
            {
                DataTable tbHr_Staff_Position = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Staff_Position", "*");
            }

            if (DataSet.Tables.IndexOf("Hr_Position") < 0)
            {
                DataTable tbHr_Position = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Position", "*");
            }

            if (DataSet.Tables.IndexOf("Organization_DM4") < 0)
            {
                DataTable tbOrganization_DM4 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Organization_DM4", "", "*");
            }
        }

        /// <summary>
        /// Reloads Att_Calendar and Hr_Uniform on each call, without the existence checks of
        /// LoadOtherDm, and asks for only four Hr_Uniform columns.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable tbCalendar = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Att_Calendar", "", "*");
            DataTable tbHr_Uniform = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Uniform", "", "Uniform_ID,Uniform_Name,Uniform_Name_Short,Org_ID");
        }
        #endregion


        /// <summary>
        /// Scans Hr_Uniform_Level for the row of the given uniform. An empty Org_ID, Position_ID or
        /// Staff_Status on that row means no restriction; otherwise the employee's value must pass
        /// InList. The first row with the uniform decides: any failed test returns null at once,
        /// and null is also returned when no row has the uniform.
        /// </summary>
        private DataRow fc_CheckUniform(string strUniform_ID, string strOrg_ID, string strPosition_ID, string strStaff_Status)
        {

            foreach (DataRow dr in base.DataSet.Tables["Hr_Uniform_Level"].Rows)
            {
                if (dr["Uniform_ID"].ToString() == strUniform_ID)
                {
                    if (dr["Org_ID"].ToString() == string.Empty || Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(strOrg_ID, dr["Org_ID"].ToString()))
                    {
                        if (dr["Position_ID"].ToString() == string.Empty || Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(strPosition_ID, dr["Position_ID"].ToString()))
                        {
                            if (dr["Staff_Status"].ToString() == string.Empty || Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(strStaff_Status, dr["Staff_Status"].ToString()))
                            {
                                return dr;
                            }
                            return null;
                        }
                        return null;
                    }
                    return null;
                }
            }
            return null;
        }
        ///lay ten uniform_ID
        public string GetUniform_Name_Short(string uniform_id)
        {
            // Returns an empty string when the uniform is not in Hr_Uniform, e.g. after the org
            // filter has removed it.
            DataRow dr = base.DataSet.Tables["Hr_Uniform"].Rows.Find(uniform_id);
            if (dr != null) { return dr["Uniform_Name_Short"].ToString(); }
            return string.Empty;
        }

        /// <summary>
        /// Same key lookup as GetUniform_Name_Short, but it reads Uniform_Name instead.
        /// </summary>
        public string GetUniform_Name(string uniform_id)
        {
            DataRow dr = base.DataSet.Tables["Hr_Uniform"].Rows.Find(uniform_id);
            if (dr != null) { return dr["Uniform_Name"].ToString(); }
            return string.Empty;
        }
    }

}

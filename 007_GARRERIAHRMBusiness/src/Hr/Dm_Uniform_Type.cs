/*
 * Business object for the uniform type table. It declares the table's columns, blocks deletes that
 * other records still use, checks key values before saving, and offers static lookups. Each
 * constructor either loads rows from the database, takes them from a passed DataSet, or loads
 * none, and then calls LoadFields so the field list exists. Both delete paths look for
 * RecruitOrderPeriod rows with the same UNIFORM_ID and throw before the base delete runs if any
 * are found. AddNew numbers each new row from the stored maximum NO_ORDER through the static
 * Get_No_Order.
 */
namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Uniform_Type : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Uniform_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Uniform_Type")
        {
            // Rows are loaded before the field list is built.
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Uniform_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Uniform_Type")
        {
            // Passing true skips the database read, so the object gets its field definitions but
            // no rows.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// The base class takes its rows from the given DataSet, so LoadData is not called here.
        /// </summary>
        public Dm_Uniform_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "Dm_Uniform_Type")
        {
            this.LoadFields();
        }
        public Dm_Uniform_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Uniform_Type")
        {
            this.LoadFields();
        }
        /// <summary>
        /// Each call replaces any earlier list. Every column is resolved through FieldManager
        /// against TableName, which comes from the constructor and may be a caller-supplied table
        /// name.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIFORM_ID", System.Data.DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIFORM_TYPE_NAME", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIFORM_TYPE_NAME_EN", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIFORM_TYPE_NAME_OTHER", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_CLASSIFY", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UM_UM_GROUP_ID", System.Data.DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NO_ORDER", System.Data.DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUOTA_GROUP", System.Data.DbType.Decimal, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIFORM_TYPE_CODE", System.Data.DbType.String, true));
        }

        public override void SetRole()
        {
            // Links this object to the CRUD permission entry for uniform types.
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_UNIFORM_TYPE;
        }

        public override void DeleteInData(object id)
        {
            string strrowsadt = string.Empty;

            // The key is bound as a named parameter rather than written into the SQL text.
            string strsel = string.Format(@"SELECT *
                                          FROM RecruitOrderPeriod
                                         WHERE UNIFORM_ID = {0}", this.GARRERIAMain.BuildParameterName("UNIFORM_ID"));

            System.Data.Common.DbCommand dbsel = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsel);
            // The id is turned into text and bound as a string, whatever type the caller passed.
            this.GARRERIAMain.DbMain.AddInParameter(dbsel, "UNIFORM_ID", System.Data.DbType.String, id.ToString());
            System.Data.DataTable dtsel = this.GARRERIAMain.DbMain.LoadDataTable(dbsel, "LOAD");

            // Any matching period stops the delete. The message carries the count and the ids, so
            // two periods with ids 12 and 15 give "RECRUITORDERPERIOD_DELETE_VALIDATED2 : 12 ,15
            // ,".
            if (dtsel.Rows.Count > 0)
            {
                foreach (System.Data.DataRow drasel in dtsel.Rows)
                    strrowsadt = strrowsadt + drasel["RECRUIT_ORDER_PERIOD_ID"].ToString() + " ,";

                throw new GARRERIA.Base.Systems.GARRERIAException(null, string.Concat("RECRUITORDERPERIOD_DELETE_VALIDATED", dtsel.Rows.Count.ToString(), " : ", strrowsadt), this.TableName, "UNIFORM_ID", (int)System.Data.DataRowState.Added);
            }

            // This is reached only when no recruit order period refers to this uniform type.
            base.DeleteInData(id);
        }

        /// <summary>
        /// Runs the same check as DeleteInData, but reads the key from the row's UNIFORM_ID column
        /// instead of taking an id argument.
        /// </summary>
        public override void DeleteRow(System.Data.DataRow row)
        {
            string strrowsadt = string.Empty;

            string strsel = string.Format(@"SELECT *
                                          FROM RecruitOrderPeriod
                                         WHERE UNIFORM_ID = {0}", this.GARRERIAMain.BuildParameterName("UNIFORM_ID"));

            System.Data.Common.DbCommand dbsel = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsel);
            // The key is read from the row being deleted and bound as text.
            this.GARRERIAMain.DbMain.AddInParameter(dbsel, "UNIFORM_ID", System.Data.DbType.String, row["UNIFORM_ID"].ToString());
            System.Data.DataTable dtsel = this.GARRERIAMain.DbMain.LoadDataTable(dbsel, "LOAD");

            if (dtsel.Rows.Count > 0)
            {
                foreach (System.Data.DataRow drasel in dtsel.Rows)
                    strrowsadt = strrowsadt + drasel["RECRUIT_ORDER_PERIOD_ID"].ToString() + " ,";

                // The throw comes before base.DeleteRow, so a row that is still referenced is left
                // as it was.
                throw new GARRERIA.Base.Systems.GARRERIAException(null, string.Concat("RECRUITORDERPERIOD_DELETE_VALIDATED", dtsel.Rows.Count.ToString(), " : ", strrowsadt), this.TableName, "UNIFORM_ID", (int)System.Data.DataRowState.Added);
            }

            base.DeleteRow(row);
        }

        /// <summary>
        /// The base rules run first. Then the key column of each row that is not deleted is scanned
        /// for characters that are not allowed.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            int row = 0;

            // The counter goes up for deleted rows too, so the index passed to the exception
            // matches the row's position in DataTable.Rows.
            foreach (System.Data.DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != System.Data.DataRowState.Deleted)
                {
                    // A key such as "A,1" or "x@y" is rejected. The line-break test matches only
                    // the two-character "\r\n" pair, so a lone "\n" or "\r" is not caught here.
                    if (dr[this.IdField].ToString().Contains("'") || dr[this.IdField].ToString().Contains(",")
                        || dr[this.IdField].ToString().Contains("\"") || dr[this.IdField].ToString().Contains("@")
                        || dr[this.IdField].ToString().Contains("\r\n"))
                    {
                        // The first bad row ends the check. The exception names the table, the key
                        // column and the row index.
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "GARRERIA015002", this.TableName, this.IdField, row, @" Không chứa bất cứ ký tự sau ' , @ \r\n");
                    }
                }

                row += 1;
            }
        }

        public override System.Data.DataRow AddNew()
        {
            // The base class creates the row. The lines below fill in blank text values and a
            // position in the sort order.
            System.Data.DataRow r = base.AddNew();
            r["UNIFORM_ID"] = "";
            r["UNIFORM_TYPE_NAME"] = "";

            // The number comes from the database, not from the rows held in memory. If the stored
            // maximum is 7, the new row gets 8, and a second row added before saving also gets 8.
            r["NO_ORDER"] = Get_No_Order(GARRERIAMain) + 1;
            // Ends the edit on the row once its values are set.
            r.EndEdit();
            return r;
        }

        public override void LoadOtherDm()
        {
            // Dm_Contract_Type is loaded into the shared DataSet only when it is not there yet, so
            // repeated calls do not load it twice.
            if (this.DataSet.Tables.IndexOf("Dm_Contract_Type") < 0)
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Dm_Contract_Type", "001");
        }

        #region -- Static Method --

        /// <summary>
        /// Reads UNIFORM_ID from the first row the query returns. The query has no filter and no
        /// ordering, and the method returns an empty string when the table has no rows.
        /// </summary>
        public static string GETUNIFORM_TYPE_ID(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            string sqlsel = string.Format(@"SELECT UNIFORM_ID FROM RECRUIT_ASSESSMENT_QUESTIONS AS A");

            System.Data.Common.DbCommand dbSel = garreriaMain.DbMain.GetSqlStringCommand(sqlsel);
            System.Data.DataTable dt = garreriaMain.DbMain.LoadDataTable(dbSel, "LOAD");

            if (dt.Rows.Count > 0)
                return dt.Rows[0]["UNIFORM_ID"].ToString();

            else
                return "";
        }

        /// <summary>
        /// Looks up the name for one id and returns an empty string when no row matches.
        /// </summary>
        public static string GETUNIFORM_TYPE_NAME(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string uniform_id)
        {
            string sqlsel = string.Format(@"SELECT UNIFORM_TYPE_NAME FROM Dm_Uniform_Type WHERE UNIFORM_ID = {0}",
                  garreriaMain.BuildParameterName("UNIFORM_ID"));
            System.Data.Common.DbCommand dbSel = garreriaMain.DbMain.GetSqlStringCommand(sqlsel);
            garreriaMain.DbMain.AddInParameter(dbSel, "UNIFORM_ID", System.Data.DbType.Int32, uniform_id);
            System.Data.DataTable dt = garreriaMain.DbMain.LoadDataTable(dbSel, "LOAD");

            if (dt.Rows.Count > 0)
                return dt.Rows[0]["UNIFORM_TYPE_NAME"].ToString();

            else
                return "";
        }

        /// <summary>
        /// Works like GETUNIFORM_TYPE_NAME but reads the UNIFORM_TYPE_NAME_EN column.
        /// </summary>
        public static string GETUNIFORM_TYPE_NAME_EN(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string uniform_id)
        {
            string sqlsel = string.Format(@"SELECT UNIFORM_TYPE_NAME_EN FROM Dm_Uniform_Type WHERE UNIFORM_ID = {0}",
                  garreriaMain.BuildParameterName("UNIFORM_ID"));
            System.Data.Common.DbCommand dbSel = garreriaMain.DbMain.GetSqlStringCommand(sqlsel);
            garreriaMain.DbMain.AddInParameter(dbSel, "UNIFORM_ID", System.Data.DbType.Int32, uniform_id);
            System.Data.DataTable dt = garreriaMain.DbMain.LoadDataTable(dbSel, "LOAD");

            if (dt.Rows.Count > 0)
                return dt.Rows[0]["UNIFORM_TYPE_NAME_EN"].ToString();

            else
                return "";
        }

        /// <summary>
        /// Works like GETUNIFORM_TYPE_NAME but reads the UNIFORM_TYPE_NAME_OTHER column.
        /// </summary>
        public static string GETUNIFORM_TYPE_NAME_OTHER(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string uniform_id)
        {
            string sqlsel = string.Format(@"SELECT UNIFORM_TYPE_NAME_OTHER FROM Dm_Uniform_Type WHERE UNIFORM_ID = {0}",
                  garreriaMain.BuildParameterName("UNIFORM_ID"));
            System.Data.Common.DbCommand dbSel = garreriaMain.DbMain.GetSqlStringCommand(sqlsel);
            garreriaMain.DbMain.AddInParameter(dbSel, "UNIFORM_ID", System.Data.DbType.Int32, uniform_id);
            System.Data.DataTable dt = garreriaMain.DbMain.LoadDataTable(dbSel, "LOAD");

            if (dt.Rows.Count > 0)
                return dt.Rows[0]["UNIFORM_TYPE_NAME_OTHER"].ToString();

            else
                return "";
        }

        /// <summary>
        /// Returns UNIFORM_TYPE_NAME only when the row matches both the id and the contract
        /// classification. The SQL is put together from pieces that use the platform's parameter
        /// names.
        /// </summary>
        public static string Get_Contract_Type_ID(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string uniform_id, string uniformFilter)
        {
            string[] data = new string[5];
            data[0] = "SELECT UNIFORM_TYPE_NAME FROM Dm_Uniform_Type WHERE UNIFORM_ID = ";
            data[1] = garreriaMain.BuildParameterName("UNIFORM_ID");
            data[2] = " AND CONTRACT_CLASSIFY = ";
            data[3] = garreriaMain.BuildParameterName("CONTRACT_CLASSIFY");
            data[4] = " ";
            string sqlsel = string.Concat(data);

            System.Data.Common.DbCommand dbSel = garreriaMain.DbMain.GetSqlStringCommand(sqlsel);
            garreriaMain.DbMain.AddInParameter(dbSel, "UNIFORM_ID", System.Data.DbType.Int32, uniform_id);
            // A null filter is bound as an empty string, so the query then matches only rows whose
            // CONTRACT_CLASSIFY equals that value.
            garreriaMain.DbMain.AddInParameter(dbSel, "CONTRACT_CLASSIFY", System.Data.DbType.String, uniformFilter ?? string.Empty);
            System.Data.DataTable dt = garreriaMain.DbMain.LoadDataTable(dbSel, "LOAD");
            if (dt.Rows.Count > 0) return dt.Rows[0]["UNIFORM_TYPE_NAME"].ToString();

            else return "";
        }

        /// <summary>
        /// Returns the largest stored NO_ORDER, or 0. AddNew adds one to this value.
        /// </summary>
        public static int Get_No_Order(GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
        {
            string sqlsel = string.Format(@" SELECT MAX(NO_ORDER) NO_ORDER FROM Dm_Uniform_Type");
            System.Data.Common.DbCommand dbSel = garreriaMain.DbMain.GetSqlStringCommand(sqlsel);
            System.Data.DataTable dt = garreriaMain.DbMain.LoadDataTable(dbSel, "LOAD");

            int no = 0;
            if (dt.Rows.Count > 0)
            {
                try
                {
                    // On an empty table, MAX returns a single row holding NULL. Convert.ToInt32
                    // then throws on DBNull, the catch turns that into 0, and the first new row
                    // gets 1.
                    no = System.Convert.ToInt32(dt.Rows[0]["NO_ORDER"]);
                }
                catch 
                {
                    no = 0;
                }
            }
            else
                return 0;
            return no;
        }
        #endregion -- Static Method --
    }
}

/*
 * Loads report source data and builds column descriptions for it inside a caller-supplied DataSet,
 * driven by one configuration row. GetSourceConfig_V2 reads the row: when SourceImport is false it
 * runs each comma-separated stored procedure named in UseSQL, and otherwise it passes the
 * SourceReportName entries to getDataSource_V2 and then copies the schema of every table held in
 * mDataSet_Public. For each source it adds a row to a shared "Config_Select" table and builds a
 * "dt_" table listing column names and type names. getBindData_V2 reads the same row against a
 * card configuration table. The public fields hold date, organisation and filter settings as
 * instance state.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Bi_Data_V2
    {
        private GARRERIAMain mGARRERIAMain;
        /// <summary>
        /// All three dates start at the moment the instance is constructed, not at midnight.
        /// </summary>
        public DateTime dayStart = DateTime.Now;
        public DateTime dayEnd = DateTime.Now;
        public DateTime daySelected = DateTime.Now;
        public string PrOrgId_Selected = string.Empty;
        public string PrOrgId = string.Empty;
        /// <summary>
        /// Created once per instance and never cleared by the shown methods, so GetSourceConfig_V2
        /// processes every table present after the dispatch, including any left over from earlier
        /// calls.
        /// </summary>
        public DataSet mDataSet_Public = new DataSet();
        public bool isConfig = false;
        public string ListPrOrg = string.Empty;
        public string FilterStr = string.Empty;
        public bool isPrOrgId = false;
        public bool isConditionDay = false;
        public bool isCondition = false;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Day of month at construction time, in the range 1 to 31.
        /// </summary>
        public decimal Day = Convert.ToDecimal(DateTime.Now.Day);
        private DataSet mDataSet;
        /// <summary>
        /// Keeps the main context, which supplies both database connections, the login and user
        /// info, and the language.
        /// </summary>
        public Bi_Data_V2(GARRERIAMain garreriaMain)
        {
            mGARRERIAMain = garreriaMain;
        }
        
        public void GetSourceConfig_V2(DataSet ds, DataRow row)
        {
            // Any exception ends the method with no error, leaving ds holding whatever tables and
            // rows were added before the failure.
            try
            {
                Bi_Data_V2 biData = new Bi_Data_V2(mGARRERIAMain);
                isConfig = true;
                string proceduceName = string.Empty;
                DbCommand cmd = null;
                DataTable dt = null;
                string[] arrUseSource = null;
                // Convert.ToBoolean throws on a DBNull value, which lands in the catch below.
                if (!Convert.ToBoolean(row["SourceImport"]))
                {
                    // Entries are used exactly as written, so in "A, B" the second procedure name
                    // begins with a space.
                    arrUseSource = row["UseSQL"].ToString().Split(new char[]
                    {
                        ','
                    });
                    foreach (string source in arrUseSource)
                    {
                        proceduceName = source;
                        // The command object always comes from DbMain; ShareDB only decides which
                        // database adds the parameters and runs the load.
                        cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(proceduceName);
                        cmd.CommandType = CommandType.StoredProcedure;
                        if (Convert.ToBoolean(row["ShareDB"]))
                        {
                            // Both date parameters get the current time, Language is fixed to
                            // "vi", and ProductionID is the user's organisation list.
                            this.mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "CurrentDate", DbType.DateTime, DateTime.Now);
                            this.mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "EmployeeDate", DbType.DateTime, DateTime.Now);
                            this.mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "Language", DbType.String, "vi");
                            this.mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "ProductionID", DbType.String, this.mGARRERIAMain.UserInfo.ListPrOrganizationID);
                            this.mGARRERIAMain.DBFTSERP.AddInParameter(cmd, "UserID", DbType.String, this.mGARRERIAMain.LoginId);
                            // Results are stored under the procedure name, and the column loop
                            // below finds them through that table name.
                            this.mGARRERIAMain.DBFTSERP.LoadDataSet(cmd, ds, proceduceName);
                        }
                        else
                        {
                            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "CurrentDate", DbType.DateTime, DateTime.Now);
                            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "EmployeeDate", DbType.DateTime, DateTime.Now);
                            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "Language", DbType.String, "vi");
                            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "ProductionID", DbType.String, this.mGARRERIAMain.UserInfo.ListPrOrganizationID);
                            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "UserID", DbType.String, this.mGARRERIAMain.LoginId);
                            this.mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, proceduceName);
                        }
                        // The first source creates Config_Select and later sources append to it,
                        // so UseSQL "A,B" yields two rows, A and B.
                        if (ds.Tables.IndexOf("Config_Select") < 0)
                        {
                            dt = new DataTable("Config_Select");
                            DataColumn column = dt.Columns.Add("Value", typeof(string));
                            DataColumn column2 = dt.Columns.Add("Name", typeof(string));
                            DataRow dr1 = dt.NewRow();
                            dr1["Value"] = proceduceName;
                            dr1["Name"] = proceduceName;
                            dt.Rows.Add(dr1);
                            ds.Tables.Add(dt);
                        }
                        else
                        {
                            DataRow dr1 = ds.Tables["Config_Select"].NewRow();
                            dr1["Value"] = proceduceName;
                            dr1["Name"] = proceduceName;
                            ds.Tables["Config_Select"].Rows.Add(dr1);
                        }
                        // One descriptor table per source. If a name appears twice in UseSQL,
                        // adding a second "dt_" table with the same name throws
                        // DuplicateNameException, which the catch absorbs.
                        dt = new DataTable("dt_" + proceduceName);
                        DataColumn column1 = dt.Columns.Add("Value", typeof(string));
                        DataColumn column22 = dt.Columns.Add("Name", typeof(string));
                        DataColumn column3 = dt.Columns.Add("Type", typeof(string));
                        foreach (DataColumn col in ds.Tables[proceduceName].Columns)
                        {
                            DataRow dr1 = dt.NewRow();
                            dr1["Value"] = col.ColumnName;
                            dr1["Name"] = col.ColumnName;
                            // DataType.Name gives the short CLR type name, such as "String",
                            // "Int32" or "DateTime".
                            dr1["Type"] = ds.Tables[proceduceName].Columns[col.ColumnName].DataType.Name;
                            dt.Rows.Add(dr1);
                        }
                        ds.Tables.Add(dt);
                    }
                }
                else
                {
                    arrUseSource = row["SourceReportName"].ToString().Split(new char[]
                    {
                        ','
                    });
                    string[] arrListFunction = arrUseSource;
                    // The table loop that follows covers every table in mDataSet_Public after this
                    // dispatch returns.
                    getDataSource_V2(arrListFunction, mGARRERIAMain.Language);
                    foreach (DataTable dr in mDataSet_Public.Tables)
                    {
                        // Clone copies columns and constraints but no rows, so ds receives empty
                        // tables with matching names and structure. A name already present in ds
                        // makes the Add throw.
                        DataTable dto = dr.Clone();
                        ds.Tables.Add(dto);
                        if (ds.Tables.IndexOf("Config_Select") < 0)
                        {
                            dt = new DataTable("Config_Select");
                            DataColumn column = dt.Columns.Add("Value", typeof(string));
                            DataColumn column2 = dt.Columns.Add("Name", typeof(string));
                            DataRow dr1 = dt.NewRow();
                            dr1["Value"] = dr;
                            dr1["Name"] = dr;
                            dt.Rows.Add(dr1);
                            ds.Tables.Add(dt);
                        }
                        else
                        {
                            DataRow dr1 = ds.Tables["Config_Select"].NewRow();
                            dr1["Value"] = dr;
                            dr1["Name"] = dr;
                            ds.Tables["Config_Select"].Rows.Add(dr1);
                        }
                        // DataTable.ToString returns the TableName when no display expression is
                        // set, so a table "Orders" yields "dt_Orders".
                        dt = new DataTable("dt_" + (dr == null ? string.Empty : dr.ToString()));
                        DataColumn column1 = dt.Columns.Add("Value", typeof(string));
                        DataColumn column22 = dt.Columns.Add("Name", typeof(string));
                        DataColumn column3 = dt.Columns.Add("Type", typeof(string));
                        // Reads the clone through its name in ds; its columns are the same as
                        // those of the source table.
                        foreach (DataColumn col in ds.Tables[dr.TableName].Columns)
                        {
                            DataRow dr1 = dt.NewRow();
                            dr1["Value"] = col.ColumnName;
                            dr1["Name"] = col.ColumnName;
                            dr1["Type"] = ds.Tables[dr.TableName].Columns[col.ColumnName].DataType.Name;
                            dt.Rows.Add(dr1);
                        }
                        ds.Tables.Add(dt);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// get bind Data from Dataset
        /// </summary>
        /// <param name="row"></param>
        /// <param name="Config_Card"></param>
        public void getBindData_V2(DataRow row, DataTable Config_Card)
        {
            string proceduceName = string.Empty;
            DbCommand cmd = null;
            // An empty ListPrOrg falls back to the user's organisation list, and the value stays
            // on the instance for later calls.
            if (ListPrOrg == string.Empty)
                ListPrOrg = mGARRERIAMain.UserInfo.ListPrOrganizationID;

            if (!Convert.ToBoolean(row["SourceImport"]))
            {
                string[] arrUseSource = row["UseSQL"].ToString().Split(new char[]
                {
                    ','
                });
                foreach (string card in arrUseSource)
                {
                    // Skips empty entries, such as the one produced by a trailing comma.
                    if (card != string.Empty)
                    {
                        // Apostrophes are doubled so that the filter expression stays valid; for
                        // example, O'Brien becomes 'O''Brien'.
                        if (Config_Card.Select("CARD_TYPE = '" + card.Replace("'", "''") + "'").Length != 0)
                        {
                            // Matching rows are grouped by their four flag values, and the body
                            // below runs once for each distinct combination. A DBNull flag throws
                            // here, because this method has no catch.
                            Config_Card.AsEnumerable().Where(r => r["CARD_TYPE"].ToString() == card).GroupBy(r => new
                            {
                                NeedChange = Convert.ToBoolean(r["NEED_CHANGE"]),
                                CanChange = Convert.ToBoolean(r["CAN_CHANGE"]),
                                CANCRUD = Convert.ToBoolean(r["CANCRUD"]),
                                CANEXPORT = Convert.ToBoolean(r["CANEXPORT"])
                            }).ToList().ForEach(r =>
                            {
                                var glVoucher = new GL_Voucher();
                                glVoucher.Card_Type = card;
                                glVoucher.Name_Type = card;
                                glVoucher.UserId = mGARRERIAMain.LoginId;
                                glVoucher.EmployeeId = mGARRERIAMain.UserInfo.InstanceID;
                                glVoucher.ActionStatus = "Insert";

                            });
                        }
                    }
                }
            }
            else
            {
                // In the import branch, the method only runs the named data functions and does
                // nothing with the card table.
                string[] arrUseSource = row["SourceReportName"].ToString().Split(new char[]
                {
                    ','
                });
                getDataSource_V2(arrUseSource, mGARRERIAMain.Language);

            }

        }
        /// <summary>
        /// Runs the data functions in list order. Names must match a case exactly, including case,
        /// and unknown names are silently ignored. A name listed twice runs twice.
        /// </summary>
        public void getDataSource_V2(string[] list_function, string Language)
        {
            string[] arrListFunction = list_function;
            foreach (string funcName in arrListFunction)
            {
                switch (funcName)
                {
                    // The employee and organisation entries call the V3 methods, while the other
                    // three call methods that have no version suffix.
                    case "Mes_Performance_Emp":
                        Mes_Performance_Emp_V3();
                        break;
                    case "Mes_Performance_Org":
                        Mes_Performance_Org_V3();
                        break;
                    case "Mes_Performance_Item_Step":
                        Mes_Performance_Item_Step();
                        break;
                    case "Mes_Performance_Complete_Item":
                        Mes_Performance_Complete_Item();
                        break;
                    case "Mes_Performance_Complete_Order":
                        Mes_Performance_Complete_Order();
                        break;
                }
            }
        }
    }
}

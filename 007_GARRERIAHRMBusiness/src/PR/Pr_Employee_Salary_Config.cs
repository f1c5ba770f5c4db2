/*
 * Holds one form's salary configuration rows, keyed by form name, window code and window type,
 * each carrying a formula, and keeps them consistent with default rows and with tax data. LoadData
 * pulls several tables into the shared DataSet, then rebuilds automatic formulas for some forms
 * and adds rows the defaults have but the configuration lacks. The Get_Expression_* builders read
 * the configuration, Pr_Reduce_Tax and Pr_Tax_Category tables from that same DataSet, so their
 * results depend on LoadData having filled it. Other members validate rows, import spreadsheet
 * values, rename placeholder tokens inside formulas and copy settings from another form.
 */
using System;
using System.Windows.Forms;

using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Config : ObjectBase
    {

        /// <summary>
        /// Form whose configuration is loaded; while it is empty, LoadData skips every query and
        /// leaves the DataSet as it is.
        /// </summary>
        private string _formname = string.Empty;
        /// <summary>
        /// When non-empty, LoadData also loads the matching timekeeping types and strips this text
        /// from the form name to pick the GYM or LTZ rule set.
        /// </summary>
        private string _Timekeeping_type = string.Empty;
        /// <summary>
        /// Date bound to the Calendar_Date parameters of the reduce-tax and tax-category queries
        /// and passed to the GTNPT builder; it starts as today.
        /// </summary>
        private DateTime _Day_Start = DateTime.Today;
        /// <summary>
        /// Table or resource name concatenated into the SQL text of LoadData, LoadDataByID and
        /// Copy_Sa_Config; it is public and LoadEmptyData may overwrite it, which changes every
        /// later query of this object.
        /// </summary>
        public string sys_resource = "SALARY_CONFIG";
        
        /// <summary>
        /// Loads at once, so Day_Start is still today for the date-based queries; set Day_Start and
        /// call LoadData again to use another date.
        /// </summary>
        public Pr_Employee_Salary_Config(GARRERIAMain ftsmain, string form_name, string timekeeping_type)
            : base(ftsmain, "Pr_Employee_Salary_Config")
        {
            // Both fields are assigned before LoadData runs because LoadData reads them to decide
            // which queries to run.
            _formname = form_name;
            _Timekeeping_type = timekeeping_type;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData and only builds the field list.
        /// </summary>
        public Pr_Employee_Salary_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Employee_Salary_Config")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet that already holds the data; nothing is queried, only the field list is
        /// built.
        /// </summary>
        public Pr_Employee_Salary_Config(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pr_Employee_Salary_Config")
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, with the rows taken from the named table instead of the
        /// default one.
        /// </summary>
        public Pr_Employee_Salary_Config(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Pr_Employee_Salary_Config")
        {
            LoadFields();
        }

        /// <summary>
        /// Changing the form name does not reload; LoadData must be called again for the new form.
        /// </summary>
        public string FormName
        {
            get
            {
                return this._formname;
            }
            set
            {
                this._formname = value;
            }
        }

        public string Timekeeping_type
        {
            get
            {
                return this._Timekeeping_type;
            }
            set
            {
                this._Timekeeping_type = value;
            }
        }


        /// <summary>
        /// Read by LoadData and Get_Expression_Auto_GTNPT at the time they run, so a change only
        /// takes effect on the next call.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                return this._Day_Start;
            }
            set
            {
                this._Day_Start = value;
            }
        }

        /// <summary>
        /// Runs the queries in a fixed order because later steps read tables filled by earlier
        /// ones: defaults, then the configuration itself, then Pr_Reduce_Tax and Pr_Tax_Category
        /// which the formula builders need, then timekeeping types. After that it rewrites
        /// automatic formulas, adds missing default rows and builds the mapping table.
        /// </summary>
        public override void LoadData()
        {
            // With no form name nothing is loaded, so the DataSet keeps whatever it held before.
            if (_formname.Length > 0)
            {
                // Default rows for the form, filtered by the Form_Name parameter; they are used
                // further down to seed or complete the configuration.
                string[] keys = new string[5];
                keys[0] = "$XXXXXXXXX$";
                keys[1] = sys_resource;
                keys[2] = "$XXXX$";
                keys[3] = GARRERIAMain.BuildParameterName("Form_Name");
                keys[4] = "$XXXXXX$";
                string sql = string.Concat(keys);

                DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Form_Name", DbType.String, _formname);
                // The table is cleared before loading so that calling LoadData again replaces its
                // rows instead of piling new rows on top of the old ones.
                if (DataSet.Tables["Pr_Employee_Salary_Config_Detail_Formula_Default"] != null)
                {
                    DataSet.Tables["Pr_Employee_Salary_Config_Detail_Formula_Default"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, "Pr_Employee_Salary_Config_Detail_Formula_Default");

                // Second query, bound to the same Form_Name value, loads the form's current
                // configuration into this object's own table.
                keys = new string[5];
                keys[0] = "$XXXXXXXXX$";
                keys[1] = sys_resource;
                keys[2] = "$XXXXX$";
                keys[3] = GARRERIAMain.BuildParameterName("Form_Name");
                keys[4] = "$XXXXXXX$";
                sql = string.Concat(keys);
                dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Form_Name", DbType.String, _formname);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, TableName);
                // The DataTable reference is taken again after the load, because the rewrite loops
                // and the builders below work through it.
                DataTable = DataSet.Tables[TableName];

                // Reduce-tax rows valid on Day_Start; the Get_Expression_Auto_Reduce_* builders
                // read them by row position and require exactly six of them.
                sql = string.Concat("$XXXXXXXXX$", GARRERIAMain.BuildParameterName("Calendar_Date"), "$XXXX$");
                dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Calendar_Date", DbType.DateTime, _Day_Start);
                if (DataSet.Tables["Pr_Reduce_Tax"] != null)
                {
                    DataSet.Tables["Pr_Reduce_Tax"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, "Pr_Reduce_Tax");

                // Tax-bracket rows for Day_Start, read by Get_Expression_Auto_Sa_Pay_Tax; the
                // Tax_Type parameter name appears twice in the SQL text but is bound only once
                // below.
                keys = new string[7];
                keys[0] = "$XXXXXXXXX$";
                keys[1] = GARRERIAMain.BuildParameterName("Tax_Type");
                keys[2] = "$XXXX$";
                keys[3] = GARRERIAMain.BuildParameterName("Tax_Type");
                keys[4] = "$XXXXX$";
                keys[5] = GARRERIAMain.BuildParameterName("Calendar_Date");
                keys[6] = "$XXXXXX$";
                sql = string.Concat(keys);
                dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Calendar_Date", DbType.DateTime, _Day_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Tax_Type", DbType.String, "$X$");
                GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, "Pr_Tax_Category");

                // Timekeeping types are loaded only for a form tied to a timekeeping type.
                if (_Timekeeping_type.Length > 0)
                {
                    sql = string.Concat("$XXXXXXXXX$", GARRERIAMain.BuildParameterName("Timekeeping_Name"), "$XX$");
                    dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand1, "Timekeeping_Name", DbType.String, this._Timekeeping_type);
                    if (DataSet.Tables["Pr_Timekeeping_Type"] != null)
                    {
                        DataSet.Tables["Pr_Timekeeping_Type"].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, "Pr_Timekeeping_Type");

                    // Appends an entry with an empty code and a localized default name at
                    // row_order 0, so the list always offers a default choice besides the loaded
                    // types.
                    DataRow newdr = DataSet.Tables["Pr_Timekeeping_Type"].NewRow();
                    newdr["Code"] = "";
                    newdr["Name"] = GARRERIAMain.ResourceManager.GetLocalizedText("FMS_SALARY_DEFAULT", "VN");
                    newdr["Formula"] = "";
                    newdr["Comments"] = "";
                    newdr["timekeeping_name"] = "";
                    newdr["Description"] = "";
                    newdr["row_order"] = 0;
                    newdr["Windows_Type"] = "";
                    DataSet.Tables["Pr_Timekeeping_Type"].Rows.Add(newdr);
                }

                // Example: form "GYMabc" with timekeeping type "abc" gives "GYM". Replace is
                // case-sensitive and removes every occurrence, and ToUpper is applied only in this
                // branch, so without a timekeeping type the form name must already be upper case
                // to match below.
                string defaultform = _formname;
                if (_Timekeeping_type.Length > 0)
                {
                    defaultform = _formname.Replace(_Timekeeping_type, "").ToUpper();
                }
                // On "GYM" forms, automatic items are brought back to their generated formulas.
                // The only rows checked are those whose Windows_Type does not start with "0101"
                // and that have neither DataRow nor UI set.
                if (defaultform == "GYM")
                {
                    // The builders called here read only Windows_Type, Is_Insurance,
                    // Data_Expression, Title and value_default, never Formula, so rewriting one
                    // row's formula does not change the result computed for a later row.
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        if (!dr["Windows_Type"].ToString().StartsWith("0101"))
                        {
                            if (!Convert.ToBoolean(dr["DataRow"]))
                            {
                                if (!Convert.ToBoolean(dr["UI"]))
                                {
                                    // Each automatic type gets its own builder; the formula is
                                    // written only when it differs from the freshly built one, so
                                    // rows that already match are not assigned to.
                                    if (dr["Windows_Type"].ToString() == "30")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Sa_Insurance())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Sa_Insurance();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "37")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Sa_Taxable_Income())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Sa_Taxable_Income();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "43")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Sa_Pay_Tax())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Sa_Pay_Tax();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "312")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_GTNPT())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_GTNPT();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "20")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Sa_Gross())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Sa_Gross();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "0102")
                                    {
                                        if (dr["Formula"].ToString() == String.Empty)
                                        {
                                            dr["Formula"] = "";
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "13")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Reduce_SI_PE())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Reduce_SI_PE();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "14")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Reduce_HI_PE())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Reduce_HI_PE();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "15")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Reduce_UI_PE())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Reduce_UI_PE();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "16")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Reduce_FEE_PE())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Reduce_FEE_PE();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "17")
                                    {
                                        if (dr["Formula"].ToString() == String.Empty)
                                        {
                                            dr["Formula"] = "";
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "18")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Reduce_SI_CO())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Reduce_SI_CO();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "19")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Reduce_HI_CO())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Reduce_HI_CO();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "21")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Reduce_UI_CO())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Reduce_UI_CO();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "22")
                                    {
                                        if (dr["Formula"].ToString() != Get_Expression_Auto_Reduce_FEE_CO())
                                        {
                                            dr["Formula"] = Get_Expression_Auto_Reduce_FEE_CO();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else if (dr["Windows_Type"].ToString() == "23")
                                    {
                                        if (dr["Formula"].ToString() == String.Empty)
                                        {
                                            dr["Formula"] = "";
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (defaultform == "LTZ")
                {
                    // ord serves as a changed flag: it is reset to 16 for each row and raised when
                    // a formula is cleared, so EndEdit runs only for rows this loop changed.
                    int ord = 16;
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        ord = 16;
                        // Only rows whose type starts with 0101 and whose DataRow flag is false
                        // are looked at; for example a 0101008 row has its formula emptied, ord
                        // becomes 17 and the row is ended.
                        if (dr["Windows_Type"].ToString().StartsWith("0101"))
                        {
                            if (!Convert.ToBoolean(dr["DataRow"]))
                            {
                                if (dr["Windows_Type"].ToString() == "0101008")
                                {
                                    dr["Formula"] = "";
                                    ord = ord + 1;
                                }
                                else if (dr["Windows_Type"].ToString() == "43")
                                {
                                    dr["Formula"] = "";
                                    ord = ord + 1;
                                }
                                else if (dr["Windows_Type"].ToString() == "312")
                                {
                                    dr["Formula"] = "";
                                    ord = ord + 1;
                                }
                                else if (dr["Windows_Type"].ToString() == "20")
                                {
                                    dr["Formula"] = "";
                                    ord = ord + 1;
                                }
                                if (ord > 16)
                                {
                                    dr.EndEdit();
                                }
                            }
                        }
                    }
                }

                // A form with no saved configuration is seeded with a full copy of its default
                // rows, taking over only the listed columns.
                if (DataTable.Rows.Count == 0)
                { 
                    foreach (DataRow dr in DataSet.Tables["Pr_Employee_Salary_Config_Detail_Formula_Default"].Rows)
                    {
                        // Each new row comes from AddNew and is completed with EndEdit after its
                        // fields are copied.
                        DataRow newdr = AddNew();
                        newdr["Form_Name"] = dr["Form_Name"];
                        newdr["Windows_Code"] = dr["Windows_Code"];
                        newdr["Windows_Type"] = dr["Windows_Type"];
                        newdr["Timekeeping_Type_Name"] = dr["Timekeeping_Type_Name"];
                        newdr["Comments"] = dr["Comments"];
                        newdr["Formula_Slip"] = dr["Formula_Slip"];
                        newdr["Is_Calc_By_Date"] = dr["Is_Calc_By_Date"];
                        newdr.EndEdit();
                    }
                }
                else
                {
                    // Otherwise only defaults absent from the configuration are added, so existing
                    // rows and their formulas are left as they are.
                    foreach (DataRow dr in DataSet.Tables["Pr_Employee_Salary_Config_Detail_Formula_Default"].Rows)
                    {
                        DataRowCollection drc = DataTable.Rows;
                        // Find relies on the table's primary key, which LoadEmptyData sets to
                        // Form_Name, Windows_Code and Windows_Type in this order; the values are
                        // trimmed so padded default values still match.
                        DataRow Old_Salary_Config = drc.Find(new object[] { dr["Form_Name"].ToString().Trim(), dr["Windows_Code"].ToString().Trim(), dr["Windows_Type"].ToString().Trim() });
                        if (Old_Salary_Config == null)
                        {
                            DataRow newdr = AddNew();
                            newdr["Timekeeping_Type_Name"] = dr["Timekeeping_Type_Name"];
                            newdr["Form_Name"] = dr["Form_Name"];
                            newdr["Windows_Code"] = dr["Windows_Code"];
                            newdr["Windows_Type"] = dr["Windows_Type"];
                            newdr["Comments"] = dr["Comments"];
                            newdr["Formula_Slip"] = dr["Formula_Slip"];
                            newdr["Is_Calc_By_Date"] = dr["Is_Calc_By_Date"];
                            newdr.EndEdit();
                        }
                    }
                }

                // The mapping table is built only when the DataSet lacks it, so later LoadData
                // calls on the same DataSet do not refresh it.
                if (DataSet.Tables.IndexOf("Pr_Employee_Salary_Config_Mapping") < 0)
                {
                    DataTable Pr_Employee_Salary_Config_Mapping = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Employee_Salary_Config_Mapping", DataType.Source, "Form_Name");
                    // Each live configuration row becomes one mapping row, with its Windows_Type
                    // stored in Form_Name and its Timekeeping_Type_Name in Timekeeping_Type.
                    foreach (DataRow r in DataTable.Rows)
                    {
                        // Deleted rows are skipped because reading a column of a deleted DataRow
                        // throws DeletedRowInaccessibleException.
                        if (r.RowState != DataRowState.Deleted)
                        {
                            DataRow newdr = DataSet.Tables["Pr_Employee_Salary_Config_Mapping"].NewRow();
                            newdr["Form_Name"] = r["Windows_Type"];
                            newdr["Timekeeping_Type"] = r["Timekeeping_Type_Name"];
                            DataSet.Tables["Pr_Employee_Salary_Config_Mapping"].Rows.Add(newdr);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Reloads the object's table with the rows whose ID matches; the ID travels as an Int32
        /// parameter, while sys_resource is placed directly into the text.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql;
            sql = "SELECT * FROM " + sys_resource + " WHERE ID = " + GARRERIAMain.BuildParameterName("ID");
            DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.AddInParameter(dbCommand1, "ID", DbType.Int32, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Loads only the table schema, since the WHERE 1 = 2 condition matches no row, and then
        /// sets up the key and lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {

            // In English mode the table name switches for good, so every later query of this
            // object uses the English table as well.
            if (GARRERIAMain.Language == Language.EN)
            {
                sys_resource = "Pr_Employee_Salary_Config_EN";
            }
            string sql = "SELECT * FROM " + sys_resource + " WHERE 1 = 2 ORDER BY RECID";
            DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The three-column key lets LoadData find existing rows with DataRowCollection.Find;
            // ImportData swaps it for a two-column key and puts it back afterwards.
            DataTable.PrimaryKey = new[] { DataTable.Columns["Form_Name"], DataTable.Columns["Windows_Code"], DataTable.Columns["Windows_Type"] };
            LoadOtherDm();
        }

        /// <summary>
        /// Rebuilds the field list from scratch each time, so repeated calls do not duplicate
        /// entries; Formula and value_default are the only fields that pass false as the last
        /// argument, all the others pass true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Form_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comments", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DataRow", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Windows_Type", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Formula", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Data_Expression", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UI", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "value_default", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Salary_Category_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Permanent_residence_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Timekeeping_Type_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Temporary_Residence_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Insurance", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "isnot_belong_Department_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "isbelong_Department_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Isgrid_to_phone", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Calc_By_Date", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Windows_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Formula_Slip", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsNotSearch", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsNot_UIYear", DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "row_order", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Explain_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Explain_Name", DbType.String, true));
            // A single comma-separated string naming the helper flag columns, plus Calendar_Date.
            ExcludedFieldList = "Data_Expression,DataRow,value_default,Title,UI,Calendar_Date";
        }

        /// <summary>
        /// Each lookup table is requested only when the DataSet does not yet hold a table of that
        /// name, so calling this again does not fetch it a second time.
        /// </summary>
        public override void LoadOtherDm()
        {

            if (DataSet.Tables.IndexOf("Pr_Explain") < 0)
            {
                DataTable other_dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Explain", DataType.Source, "Explain_ID");
            }
            if (DataSet.Tables.IndexOf("Pr_Area") < 0)
            {
                DataTable other_dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Area", "Windows_Type", "Area_Code");
            }
        }

        /// <summary>
        /// When the newer security check is on, only the CRUD function is assigned and the method
        /// returns before the older function field is set.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_CONFIG;                
                return;
            }
            GARRERIAFunction = GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_CONFIG;
        }


        /// <summary>
        /// Runs the base checks first, then stops at the first live row that breaks a rule: a row
        /// flagged Data_Expression must not also be a Title, and Form_Name and Windows_Type must
        /// not be blank after trimming.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Counts live rows only, so the reported index is the zero-based position among
            // non-deleted rows; with rows A, a deleted row and B, a failure on B reports 1.
            int Salary_Regime_Row = 0;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Convert.ToBoolean throws InvalidCastException on DBNull, so a null flag
                    // stops the check instead of reading as false.
                    if (Convert.ToBoolean(dr["Data_Expression"]))
                    {
                        if (Convert.ToBoolean(dr["Title"]))
                        {
                            throw new GARRERIAException(null, "SYS_EX00039", TableName, "Title", Salary_Regime_Row);
                        }
                    }
                    if (dr["Form_Name"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "SYS_EX00038", TableName, "Form_Name", Salary_Regime_Row);
                    }
                    if (dr["Windows_Type"].ToString().Trim() == "")
                    {
                        throw new GARRERIAException(null, "SYS_EX00037", TableName, "Windows_Type", Salary_Regime_Row);
                    }
                    Salary_Regime_Row = Salary_Regime_Row + 1;
                }
            }
        }

        /// <summary>
        /// Saving is left to the base class; any exception it raises reaches the caller.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                base.UpdateData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string Get_Expression_To_Full_Name(string line)
        {
            string r = String.Concat(
                    "(dbo.PR_GetData_For_Set_Timekeeping2('", line, "','Form'," +
                    "@profilepackage,'ENCODER_ID',@username,@filterstring,@EmployeeCode,@PositionCode,@OvertimeList,@Calendar_Date,@isallow_null))");
            return r;
        }

        /// <summary>
        /// Sums the placeholder tokens of every live row flagged Is_Insurance, leaving out type 30
        /// itself so its own formula does not refer to itself. Rows 10 and 11 give
        /// "Replace_10_ing+Replace_11_ing"; with no such row the quoted part is empty. The result
        /// is wrapped in dbo.PR_GetData_For_Set_Timekeeping, not in the builder used by the other
        /// methods.
        /// </summary>
        public string Get_Expression_Auto_Sa_Insurance()
        {
            string retvalue = String.Empty;
            if (DataSet.Tables[this.TableName] != null)
            {
                foreach (DataRow dr in DataSet.Tables[this.TableName].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && Convert.ToBoolean(dr["Is_Insurance"]) == true)
                    {
                        if (dr["Windows_Type"].ToString() != "30")
                        {
                            if (String.Empty == retvalue)
                            {
                                retvalue = String.Concat("Replace_", dr["Windows_Type"].ToString(), "_ing");
                            }
                            else
                            {
                                retvalue = String.Concat(retvalue, "+Replace_", dr["Windows_Type"].ToString(), "_ing");
                            }
                        }
                    }
                }
            }
            return String.Concat(
                    "(dbo.PR_GetData_For_Set_Timekeeping('", retvalue, "','Form'," +
                    "@profilepackage,'ENCODER_ID',@username,@filterstring,@EmployeeCode,@PositionCode,@OvertimeList,@Calendar_Date,@isallow_null))");
        }

        /// <summary>
        /// Joins one token for each live row other than type 20 that is flagged Data_Expression or
        /// Title, in table order. Data_Expression rows give Replace_ and Title rows give Replace2_,
        /// with Data_Expression winning when both are set; a Data_Expression row 05 and a Title row
        /// 07 give "Replace_05_ing+Replace2_07_ing".
        /// </summary>
        public string Get_Expression_Auto_Sa_Gross()
        {
            string retvalue = String.Empty;
            if (DataSet.Tables[this.TableName] != null)
            {
                foreach (DataRow dr in DataSet.Tables[this.TableName].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr["Windows_Type"].ToString() != "20")
                        {
                            if (Convert.ToBoolean(dr["Data_Expression"]) == true
                                || Convert.ToBoolean(dr["Title"]) == true)
                            {
                                if (String.Empty == retvalue)
                                {
                                    if (Convert.ToBoolean(dr["Data_Expression"]) == true)
                                    {
                                        retvalue = String.Concat("Replace_", dr["Windows_Type"].ToString(), "_ing");
                                    }
                                    else if (Convert.ToBoolean(dr["Title"]) == true)
                                    {
                                        retvalue = String.Concat("Replace2_", dr["Windows_Type"].ToString(), "_ing");
                                    }
                                }
                                else
                                {
                                    if (Convert.ToBoolean(dr["Data_Expression"]) == true)
                                    {
                                        retvalue = String.Concat(retvalue, "+Replace_", dr["Windows_Type"].ToString(), "_ing");
                                    }
                                    else if (Convert.ToBoolean(dr["Title"]) == true)
                                    {
                                        retvalue = String.Concat(retvalue, "+Replace2_", dr["Windows_Type"].ToString(), "_ing");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Builds one piece for each live Data_Expression row other than type 37 whose
        /// value_default Func.IsZero reports as non-zero, joins the pieces with "+" in table order
        /// and, when the table exists, appends a new line and "+0".
        /// </summary>
        public string Get_Expression_Auto_Sa_Taxable_Income()
        {
            string Line = String.Empty;
            string retvalue = String.Empty;
            decimal Formula = 0;
            string nothave = String.Empty;
            if (DataSet.Tables[this.TableName] != null)
            {
                foreach (DataRow dr in DataSet.Tables[this.TableName].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (dr["Windows_Type"].ToString() != "37")
                        {
                            if (Convert.ToBoolean(dr["Data_Expression"]) == true)
                            {
                                // Convert.ToDecimal throws InvalidCastException on a DBNull
                                // value_default, which stops the whole build.
                                if (Func.IsZero(Convert.ToDecimal(dr["value_default"])) == false)
                                {
                                    Formula = Convert.ToDecimal(dr["value_default"]);
                                    Line = Formula.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
                                    // Traced with type 12: a value of 2 gives a new line followed
                                    // by "Replace_12+2+Replace_12+Replace_2", and a value of 1
                                    // gives a new line followed by "Replace_12+1+0+Replace_". The
                                    // "n0" invariant format in Line groups thousands with commas,
                                    // so 1500000 becomes "1,500,000".
                                    if (Formula != decimal.One)
                                    {
                                        string[] keys = new string[10];
                                        keys[0] = Environment.NewLine;
                                        keys[1] = "Replace_";
                                        keys[2] = dr["Windows_Type"].ToString();
                                        keys[3] = "+";
                                        keys[4] = Formula.ToString("F0");
                                        keys[5] = "+Replace_";
                                        keys[6] = dr["Windows_Type"].ToString();
                                        keys[7] = "+Replace_";
                                        keys[8] = Formula.ToString("F0");
                                        keys[9] = "";
                                        nothave = String.Concat(keys);
                                    }
                                    else if (Func.IsZero(Formula) == false)
                                    {
                                        string[] keys = new string[6];
                                        keys[0] = Environment.NewLine;
                                        keys[1] = "Replace_";
                                        keys[2] = dr["Windows_Type"].ToString();
                                        keys[3] = "+";
                                        keys[4] = Line;
                                        keys[5] = "+0+Replace_";
                                        nothave = String.Concat(keys);
                                    }
                                    else
                                    {
                                        nothave = String.Concat(Environment.NewLine, "Replace_", dr["Windows_Type"].ToString(), "_ing");
                                    }
                                    if (String.Empty == retvalue)
                                    {
                                        retvalue = nothave;
                                    }
                                    else
                                    {
                                        retvalue = String.Concat(retvalue, "+", nothave);
                                    }
                                }
                            }
                        }
                    }
                }
                retvalue = String.Concat(retvalue, Environment.NewLine, "+0");
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Turns the tax brackets of Pr_Tax_Category into chained IIF text after the Replace_58_ing
        /// token. Each live row with a non-zero Tax_Max adds one segment; vanphong collects one
        /// closing parenthesis for each non-final segment and is appended at the end together with
        /// one more.
        /// </summary>
        public string Get_Expression_Auto_Sa_Pay_Tax()
        {
            string Line = String.Empty;
            string retvalue = String.Empty;
            decimal Formula = 0;
            string nothave = String.Empty;
            int tax = 100;
            int taxPlus = 100;
            int ord = 100;
            string vanphong = String.Empty;
            int GC = 0;
            if (DataSet.Tables["Pr_Tax_Category"] != null)
            {
                foreach (DataRow dr in DataSet.Tables["Pr_Tax_Category"].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (Func.IsZero(Convert.ToDecimal(dr["Tax_Max"])) == false)
                        {
                            Formula = Convert.ToDecimal(dr["Tax_Max"]);
                            Line = Formula.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
                            // Convert.ToInt32 rounds fractional values to the nearest whole
                            // number, ties going to the even one, so a Tax_Rate of 2.5 becomes 2
                            // and 3.5 becomes 4.
                            tax = Convert.ToInt32(dr["Tax_Rate"]);
                            taxPlus = Convert.ToInt32(dr["Tax_Plus"]);
                            ord = Convert.ToInt32(dr["Tax_Order"]);
                            GC = GC + 1;
                            // GC counts only the rows processed so far, so the short final form is
                            // used only when every row of the table has been processed and this is
                            // the last one.
                            if (GC == DataSet.Tables["Pr_Tax_Category"].Rows.Count)
                            {
                                // Last bracket: only the grouped maximum and the order, for
                                // example "IIF((10,000,000),2" with no trailing comma.
                                string[] keys = new string[7];
                                keys[0] = nothave;
                                keys[1] = Environment.NewLine;
                                keys[2] = "IIF((";
                                keys[3] = Line;
                                keys[4] = "),";
                                keys[5] = ord.ToString();
                                keys[6] = "";
                                nothave = String.Concat(keys);
                            }
                            else
                            {
                                // Earlier brackets carry rate, plus amount and maximum; rate 5,
                                // plus 0, maximum 5000000 and order 1 give
                                // "IIF((5,0,5,000,000),1,". Followed by the last bracket above,
                                // the result is the new line, "Replace_58_ing", both segments and
                                // then "))".
                                string[] keys = new string[11];
                                keys[0] = nothave;
                                keys[1] = Environment.NewLine;
                                keys[2] = "IIF((";
                                keys[3] = tax.ToString();
                                keys[4] = ",";
                                keys[5] = taxPlus.ToString();
                                keys[6] = ",";
                                keys[7] = Line;
                                keys[8] = "),";
                                keys[9] = ord.ToString();
                                keys[10] = ",";
                                nothave = String.Concat(keys);
                                vanphong = String.Concat(vanphong, ")");
                            }
                        }
                    }
                }
                string[] @string = new string[5];
                @string[0] = Environment.NewLine;
                @string[1] = "Replace_58_ing";
                @string[2] = nothave;
                @string[3] = vanphong;
                @string[4] = ")";
                retvalue = String.Concat(@string);
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Gets the NPT amount for Day_Start from Pr_Reduce_Tax.Get_GTBT_GTNPT, formats it with
        /// invariant thousands grouping and places it after "dbo." inside a Pr_GetData.BH_TNcaNhan
        /// call, which is then wrapped like the other builders.
        /// </summary>
        public string Get_Expression_Auto_GTNPT()
        {
            string retvalue = String.Empty;
            decimal NPT = 0;
            decimal BT = 0;
            Pr_Reduce_Tax.Get_GTBT_GTNPT(base.GARRERIAMain, this._Day_Start, out BT, out NPT);            
            string NPTstr = NPT.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
            retvalue = String.Concat("Pr_GetData.BH_TNcaNhan(dbo.", NPTstr, ",0)");
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Returns the wrapped empty line unless Pr_Reduce_Tax holds exactly six rows; otherwise
        /// count and amount from row 0 give "IIF((2 * 500  -
        /// Function_Affect_Tax_Preference)&gt;0,(2 * 500)" for a count of 2 and an amount of 500.
        /// </summary>
        public string Get_Expression_Auto_Reduce_SI_PE()
        {
            string retvalue = String.Empty;
            if (DataSet.Tables["Pr_Reduce_Tax"] != null)
            {
                if (DataSet.Tables["Pr_Reduce_Tax"].Rows.Count == 6)
                {
                    // Convert.ToInt32 on a fractional count rounds it, and a DBNull value throws
                    // InvalidCastException, which stops the build.
                    int so_nguoi = Convert.ToInt32(DataSet.Tables["Pr_Reduce_Tax"].Rows[0]["Pr_Reduce_Tax_SoNguoi"]);
                    decimal gia_tri = Convert.ToDecimal(DataSet.Tables["Pr_Reduce_Tax"].Rows[0]["Pr_Reduce_Tax_Value"]);
                    string str_gia_tri = gia_tri.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
                    string[] keys = new string[9];
                    keys[0] = "IIF((";
                    keys[1] = so_nguoi.ToString("0");
                    keys[2] = " * ";
                    keys[3] = str_gia_tri;
                    keys[4] = "  - Function_Affect_Tax_Preference)>0,(";
                    keys[5] = so_nguoi.ToString("0");
                    keys[6] = " * ";
                    keys[7] = str_gia_tri;
                    keys[8] = ")";
                    retvalue = String.Concat(keys);
                }
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Same text shape as the SI_PE builder, taking the HI count and value columns from row 1.
        /// </summary>
        public string Get_Expression_Auto_Reduce_HI_PE()
        {
            string retvalue = String.Empty;
            if (DataSet.Tables["Pr_Reduce_Tax"] != null)
            {
                if (DataSet.Tables["Pr_Reduce_Tax"].Rows.Count == 6)
                {
                    int so_nguoi = Convert.ToInt32(DataSet.Tables["Pr_Reduce_Tax"].Rows[1]["Pr_Reduce_Tax_SoNguoi_HI"]);
                    decimal gia_tri = Convert.ToDecimal(DataSet.Tables["Pr_Reduce_Tax"].Rows[1]["Pr_Reduce_Tax_Value_HI"]);
                    string str_gia_tri = gia_tri.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
                    string[] keys = new string[9];
                    keys[0] = "IIF((";
                    keys[1] = so_nguoi.ToString();
                    keys[2] = " * ";
                    keys[3] = str_gia_tri;
                    keys[4] = "  - Function_Affect_Tax_Preference)>0,(";
                    keys[5] = so_nguoi.ToString();
                    keys[6] = " * ";
                    keys[7] = str_gia_tri;
                    keys[8] = ")";
                    retvalue = String.Concat(keys);
                }
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Same text shape, taking the UI count and value columns from row 2.
        /// </summary>
        public string Get_Expression_Auto_Reduce_UI_PE()
        {
            string retvalue = String.Empty;
            if (DataSet.Tables["Pr_Reduce_Tax"] != null)
            {
                if (DataSet.Tables["Pr_Reduce_Tax"].Rows.Count == 6)
                {
                    int so_nguoi = Convert.ToInt32(DataSet.Tables["Pr_Reduce_Tax"].Rows[2]["Pr_Reduce_Tax_SoNguoi_UI"]);
                    decimal gia_tri = Convert.ToDecimal(DataSet.Tables["Pr_Reduce_Tax"].Rows[2]["Pr_Reduce_Tax_Value_UI"]);
                    string str_gia_tri = gia_tri.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
                    string[] keys = new string[9];
                    keys[0] = "IIF((";
                    keys[1] = so_nguoi.ToString();
                    keys[2] = " * ";
                    keys[3] = str_gia_tri;
                    keys[4] = "  - Function_Affect_Tax_Preference)>0,(";
                    keys[5] = so_nguoi.ToString();
                    keys[6] = " * ";
                    keys[7] = str_gia_tri;
                    keys[8] = ")";
                    retvalue = String.Concat(keys);
                }
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Count comes from row 0 while the amount comes from the Pr_Reduce_Tax_Type column of row
        /// 3; the text shape is the same as in the other reduce builders.
        /// </summary>
        public string Get_Expression_Auto_Reduce_FEE_PE()
        {
            string retvalue = String.Empty;
            if (DataSet.Tables["Pr_Reduce_Tax"] != null)
            {
                if (DataSet.Tables["Pr_Reduce_Tax"].Rows.Count == 6)
                {
                    int so_nguoi = Convert.ToInt32(DataSet.Tables["Pr_Reduce_Tax"].Rows[0]["Pr_Reduce_Tax_SoNguoi"]);
                    decimal gia_tri = Convert.ToDecimal(DataSet.Tables["Pr_Reduce_Tax"].Rows[3]["Pr_Reduce_Tax_Type"]);
                    string str_gia_tri = gia_tri.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
                    string[] keys = new string[9];
                    keys[0] = "IIF((";
                    keys[1] = so_nguoi.ToString();
                    keys[2] = " * ";
                    keys[3] = str_gia_tri;
                    keys[4] = "  - Function_Affect_Tax_Preference)>0,(";
                    keys[5] = so_nguoi.ToString();
                    keys[6] = " * ";
                    keys[7] = str_gia_tri;
                    keys[8] = ")";
                    retvalue = String.Concat(keys);
                }
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Same text shape, taking the count from row 0 and the amount from
        /// Pr_Reduce_Tax_Gross_Income of row 0.
        /// </summary>
        public string Get_Expression_Auto_Reduce_SI_CO()
        {
            string retvalue = String.Empty;
            if (DataSet.Tables["Pr_Reduce_Tax"] != null)
            {
                if (DataSet.Tables["Pr_Reduce_Tax"].Rows.Count == 6)
                {
                    int so_nguoi = Convert.ToInt32(DataSet.Tables["Pr_Reduce_Tax"].Rows[0]["Pr_Reduce_Tax_SoNguoi"]);
                    decimal gia_tri = Convert.ToDecimal(DataSet.Tables["Pr_Reduce_Tax"].Rows[0]["Pr_Reduce_Tax_Gross_Income"]);
                    string str_gia_tri = gia_tri.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
                    string[] keys = new string[9];
                    keys[0] = "IIF((";
                    keys[1] = so_nguoi.ToString("0");
                    keys[2] = " * ";
                    keys[3] = str_gia_tri;
                    keys[4] = "  - Function_Affect_Tax_Preference)>0,(";
                    keys[5] = so_nguoi.ToString("0");
                    keys[6] = " * ";
                    keys[7] = str_gia_tri;
                    keys[8] = ")";
                    retvalue = String.Concat(keys);
                }
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Same text shape, taking the HI count and Gross_Income_HI from row 1.
        /// </summary>
        public string Get_Expression_Auto_Reduce_HI_CO()
        {
            string retvalue = String.Empty;
            if (DataSet.Tables["Pr_Reduce_Tax"] != null)
            {
                if (DataSet.Tables["Pr_Reduce_Tax"].Rows.Count == 6)
                {
                    int so_nguoi = Convert.ToInt32(DataSet.Tables["Pr_Reduce_Tax"].Rows[1]["Pr_Reduce_Tax_SoNguoi_HI"]);
                    decimal gia_tri = Convert.ToDecimal(DataSet.Tables["Pr_Reduce_Tax"].Rows[1]["Pr_Reduce_Tax_Gross_Income_HI"]);
                    string str_gia_tri = gia_tri.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
                    string[] keys = new string[9];
                    keys[0] = "IIF((";
                    keys[1] = so_nguoi.ToString();
                    keys[2] = " * ";
                    keys[3] = str_gia_tri;
                    keys[4] = "  - Function_Affect_Tax_Preference)>0,(";
                    keys[5] = so_nguoi.ToString();
                    keys[6] = " * ";
                    keys[7] = str_gia_tri;
                    keys[8] = ")";
                    retvalue = String.Concat(keys);
                }
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Same text shape, taking the UI count and Gross_Income_UI from row 2.
        /// </summary>
        public string Get_Expression_Auto_Reduce_UI_CO()
        {
            string retvalue = String.Empty;
            if (DataSet.Tables["Pr_Reduce_Tax"] != null)
            {
                if (DataSet.Tables["Pr_Reduce_Tax"].Rows.Count == 6)
                {
                    int so_nguoi = Convert.ToInt32(DataSet.Tables["Pr_Reduce_Tax"].Rows[2]["Pr_Reduce_Tax_SoNguoi_UI"]);
                    decimal gia_tri = Convert.ToDecimal(DataSet.Tables["Pr_Reduce_Tax"].Rows[2]["Pr_Reduce_Tax_Gross_Income_UI"]);
                    string str_gia_tri = gia_tri.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
                    string[] keys = new string[9];
                    keys[0] = "IIF((";
                    keys[1] = so_nguoi.ToString();
                    keys[2] = " * ";
                    keys[3] = str_gia_tri;
                    keys[4] = "  - Function_Affect_Tax_Preference)>0,(";
                    keys[5] = so_nguoi.ToString();
                    keys[6] = " * ";
                    keys[7] = str_gia_tri;
                    keys[8] = ")";
                    retvalue = String.Concat(keys);
                }
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Count from row 0 and amount from Pr_Reduce_Tax_Gross of row 3, in the same text shape as
        /// the other reduce builders.
        /// </summary>
        public string Get_Expression_Auto_Reduce_FEE_CO()
        {
            string retvalue = String.Empty;
            if (DataSet.Tables["Pr_Reduce_Tax"] != null)
            {
                if (DataSet.Tables["Pr_Reduce_Tax"].Rows.Count == 6)
                {
                    int so_nguoi = Convert.ToInt32(DataSet.Tables["Pr_Reduce_Tax"].Rows[0]["Pr_Reduce_Tax_SoNguoi"]);
                    decimal gia_tri = Convert.ToDecimal(DataSet.Tables["Pr_Reduce_Tax"].Rows[3]["Pr_Reduce_Tax_Gross"]);
                    string str_gia_tri = gia_tri.ToString("n0", System.Globalization.CultureInfo.InvariantCulture);
                    string[] keys = new string[9];
                    keys[0] = "IIF((";
                    keys[1] = so_nguoi.ToString();
                    keys[2] = " * ";
                    keys[3] = str_gia_tri;
                    keys[4] = "  - Function_Affect_Tax_Preference)>0,(";
                    keys[5] = so_nguoi.ToString();
                    keys[6] = " * ";
                    keys[7] = str_gia_tri;
                    keys[8] = ")";
                    retvalue = String.Concat(keys);
                }
            }
            return Get_Expression_To_Full_Name(retvalue);
        }

        /// <summary>
        /// Copies values from valid spreadsheet rows onto existing configuration rows and takes
        /// every matched spreadsheet row out of excelData, so the caller is left with the rows that
        /// found no match.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            try
            {
                // The current key is saved and put back at the end, because LoadData's Find calls
                // need the three-column key. Setting a two-column key throws ArgumentException if
                // existing rows repeat a Windows_Code and Windows_Type pair.
                DataColumn[] PrimaryKeys = DataTable.PrimaryKey;
                DataTable.PrimaryKey = new DataColumn[2] { DataTable.Columns["Windows_Code"], DataTable.Columns["Windows_Type"] };                
                List<DataRow> removeRows = new List<DataRow>();
                foreach (DataRow r in excelData.Rows)
                {
                    if (IsValidExcelData(r, dm_template_detail))
                    {
                        if (excelData.Columns.IndexOf("Windows_Type") >= 0)
                        {
                            DataRowCollection drc = DataTable.Rows;
                            DataRow source = drc.Find(new object[2] { "'", r["Windows_Type"] });                            
                            // Only columns present in both tables are copied, and Windows_Type,
                            // the match column, is left alone.
                            if (source != null)
                            {
                                foreach (DataColumn c in excelData.Columns)
                                {
                                    if (DataTable.Columns.IndexOf(c.ColumnName) >= 0)
                                    {
                                        if (c.ColumnName != "Windows_Type")
                                        {
                                            if (c.ColumnName == "Formula")
                                            {
                                                // Formulas are taken from the sheet only for rows
                                                // whose type starts with 0101 or 0102; the formulas
                                                // of other rows stay unchanged.
                                                if (source["Windows_Type"].ToString().StartsWith("0101") || source["Windows_Type"].ToString().StartsWith("0102"))
                                                {
                                                    source[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                                }
                                            }
                                            else if (DataTable.Columns[c.ColumnName].DataType == System.Type.GetType("System.String"))
                                            {
                                                source[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                            }
                                            else
                                            {
                                                source[c.ColumnName] = r[c.ColumnName];
                                            }
                                        }
                                    }
                                }
                                source.EndEdit();
                                // Matched rows are collected and deleted after the loop, because
                                // deleting rows of excelData while the foreach enumerates it would
                                // throw InvalidOperationException.
                                removeRows.Add(r);
                            }
                        }
                    }
                }
                // remove all imported rows
                foreach (DataRow r in removeRows)
                {
                    r.Delete();
                }
                // AcceptChanges turns the deleted rows into removed rows, so they really leave the
                // table.
                excelData.AcceptChanges();
                DataTable.PrimaryKey = PrimaryKeys;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs the given SQL text and returns its rows with a primary key, or returns null and
        /// puts a message into error. error is cleared first, so on success it comes back empty.
        /// </summary>
        public static DataTable Execute_SQl_Column(GARRERIAMain ftsmain, string sql, ref string error)
        {
            try
            {
                error = String.Empty;
                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                DataTable dt = null;
                try
                {
                    dt = ftsmain.DbMain.LoadDataTable(dbCommand, "Pr_Employee_Salary_Config");
                    try
                    {
                        // With Windows_Type, DataRow and Form_Name all present the key spans all
                        // three; otherwise it is Windows_Type alone, which throws when that column
                        // is missing or has duplicates and ends in the "Primary Key" message.
                        if ((dt.Columns.Contains("Windows_Type") == true)
                            && (dt.Columns.Contains("DataRow") == true)
                            && (dt.Columns.Contains("Form_Name") == true))
                        {
                            try
                            {
                                dt.PrimaryKey = new DataColumn[3] { dt.Columns["Windows_Type"], dt.Columns["DataRow"], dt.Columns["Form_Name"] };
                            }
                            catch
                            {
                                error = "Error Exception: Primary Keys";
                                return null;
                            }
                        }
                        else
                        {
                            dt.PrimaryKey = new DataColumn[1] { dt.Columns["Windows_Type"] };
                        }
                    }
                    catch
                    {
                        error = "Error Exception: Primary Key";
                        return null;
                    }
                }
                catch
                {
                    error = String.Concat("Error Load: Pr_Employee_Salary_Config_", sql);
                    return null;
                }
                return dt;
            }
            catch (GARRERIAException ex)
            {
                error = ex.ExceptionID;
                return null;
            }
        }

        /// <summary>
        /// Saves first, then renames one placeholder in every formula in memory; the renamed
        /// formulas are not saved here. Searching for the whole token with its "_ing" ending keeps
        /// near matches apart: with find 10 and replace 25, "Replace_10_ing+Replace_100_ing"
        /// becomes "Replace_25_ing+Replace_100_ing".
        /// </summary>
        public string Replace_Column(string find_col, string replace_col)
        {
            UpdateData();
            string error = String.Empty;
            // Counts only rows handled without error, starting at 3, so a failure on the first
            // live row reports "Row 3".
            int row_index = 3;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
                {
                    try
                    {
                        if (dr["Formula"].ToString().Length > 0)
                        {
                            dr["Formula"] = dr["Formula"].ToString().Replace(String.Concat("Replace_", find_col, "_ing"), String.Concat("Replace_", replace_col, "_ing"));
                        }
                        row_index = row_index + 1;
                    }
                    catch (Exception ex)
                    {
                        String[] keys = new string[6];
                        keys[0] = "Row ";
                        keys[1] = row_index.ToString();
                        keys[2] = ", ";
                        keys[3] = dr["Windows_Type"].ToString();
                        keys[4] = ": ";
                        keys[5] = ex.Message;
                        error = String.Concat(keys);
                        // RejectChanges reverts every pending change in the table, including
                        // replacements this call already made, and the loop stops at the first
                        // error.
                        this.DataTable.RejectChanges();
                        break;
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Overwrites this form's rows with the values of another form's rows that have the same
        /// Windows_Type, leaving the columns in noCopy untouched. Returns an empty string on
        /// success or the exception message; nothing is saved here.
        /// </summary>
        public string Copy_Sa_Config(string orc_form)
        {
            try
            {
                string[] keys = new string[5];
                keys[0] = "$XXXXXXXXX$";
                keys[1] = sys_resource;
                keys[2] = "$XXXXX$";
                keys[3] = GARRERIAMain.BuildParameterName("Form_Name");
                keys[4] = "$XXXXXXX$";
                string sql = String.Concat(keys);
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Form_Name", DbType.String, orc_form);
                // Loaded into a separate table so the source form's rows do not mix with this
                // object's DataSet.
                DataTable ds = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "table");
                string noCopy = "Pr_Salary_Category_Code,Permanent_residence_Code,Timekeeping_Type_Name,Temporary_Residence_Code,Form_Name";
                // The search starts at source index 2, so the first two source rows are never
                // matched. After each match rowindex moves to that position, which assumes both
                // tables list types in the same order: source types A, B, C, D at indexes 2 to 5
                // with target rows B then A match B at 3, after which A at 2 is no longer found.
                int rowindex = 2;

                foreach (DataRow dr in DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        for (int localrowindex = rowindex; localrowindex < ds.Rows.Count; localrowindex++)
                        {
                            if (dr["Windows_Type"].ToString() == ds.Rows[localrowindex]["Windows_Type"].ToString())
                            {
                                foreach (DataColumn c in DataTable.Columns)
                                {
                                    // Columns listed in noCopy, checked with InList, keep this
                                    // form's own values, and columns the source lacks are skipped.
                                    if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(c.ColumnName, noCopy) == false)
                                    {
                                        if (ds.Columns.Contains(c.ColumnName))
                                        {
                                            dr[c.ColumnName] = ds.Rows[localrowindex][c.ColumnName];
                                        }
                                    }
                                }
                                dr.EndEdit();
                                rowindex = localrowindex;
                                break;
                            }
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}

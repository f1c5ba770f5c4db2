/*
 * Keeps the calculation definitions of a form, where each row names a column and the formula text
 * for it, and works out the order in which those columns must be calculated. Loads filter by
 * FormNamePara and new rows take FormNamePara and ColumnName, so both should be set first. After
 * an UpdateData save, UpdateIndexCalcu reloads every row of the form. It reads the bracketed
 * column names in each formula and walks them depth first, so each column comes after the columns
 * it depends on. It then renumbers Index_Val in that order and saves through UpdateIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.Base.Business
{
    public class Sys_Form_Calculation : ObjectBase
    {
        /// <summary>
        /// Gets or sets the Form Name
        /// </summary>
        public string FormNamePara = string.Empty;
        /// <summary>
        /// Copied into Column_Name of each row made by AddNew.
        /// </summary>
        public string ColumnName = string.Empty;

        #region Constructor

        public Sys_Form_Calculation(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Sys_Form_Calculation")
        {
            // An empty object skips the query, as UpdateIndexCalcu does before it sets
            // FormNamePara and loads by index.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        #endregion

        #region Public Class Method

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // The field list sets which columns the base class maps and saves for this table.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Group_Code", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Form_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Column_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Field_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fix_Value", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Field_Format", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Index_Val", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HyperLink", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Active", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_Key", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "System_Key", DbType.String, false));
        }

        public override void LoadData()
        {
            // With no form name the data set is left as it is rather than loading every row of the
            // table.
            if (FormNamePara != string.Empty)
            {
                string[] commandText = new string[]
			    {
				    "SELECT * FROM ",
				    this.TableName,
				    " WHERE Form_Name = ",
				    this.GARRERIAMain.DbMain.BuildParameterName("Form_Name")
			    };

                string sqlCommand = string.Concat(commandText);
                var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Form_Name", DbType.String, FormNamePara);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            }
        }

        public void LoadDataIndex()
        {
            // Unlike LoadData, this runs even when FormNamePara is empty, and it also sets
            // DataTable, which UpdateIndexCalcu reads afterwards.
            string sqlCommand = GARRERIAStatementCollection.LoadDataByFormNameIndexOrderByIndex;
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Form_Name", DbType.String, FormNamePara);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }


        public void LoadDataByFieldId(string fieldId)
        {
            if (FormNamePara != string.Empty)
            {
                // Loads only the rows of this form whose Column_Name equals fieldId.
                string sqlCommand = GARRERIAStatementCollection.LoadDataByFormNameColumnName;
                var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Form_Name", DbType.String, FormNamePara);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Column_Name", DbType.String, fieldId);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            }
        }

        /// <summary>
        /// Checks business rules for server and client side.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Updates data in the system.
        /// </summary>
        public override void UpdateData()
        {
            base.UpdateData();
            // The recompute reads the form back from the database, so it sees the rows just saved;
            // rows added or edited there get new Index_Val values.
            UpdateIndexCalcu(GARRERIAMain, FormNamePara);
        }

        public void UpdateIndex()
        {
            // Saves without the index recompute; UpdateIndexCalcu saves through this method
            // because calling UpdateData there would start UpdateIndexCalcu again.
            base.UpdateData();
        }

        /// <summary>
        /// Adds a new record into a row
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // New rows start inactive, with no link, under the current form and column.
            row["Form_Name"] = this.FormNamePara;
            row["Column_Name"] = this.ColumnName;
            row["Is_Active"] = 0;
            row["HyperLink"] = 0;
            return row;
        }

        /// <summary>
        /// Sets role.
        /// </summary>
        public override void SetRole()
        {
            // A function code is assigned only under the newer security check; otherwise none is
            // set here.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_FORM_CALCULATION;
            }
        }

        /// <summary>
        /// Gets max index.
        /// </summary>
        public int GetIndexCalcu(string fieldId)
        {
            string scmd = string.Concat("SELECT MAX(Index_Val) FROM ", this.TableName, " WHERE Form_Name = ", this.GARRERIAMain.DbMain.BuildParameterName("Form_Name"), " AND Column_Name = ", this.GARRERIAMain.DbMain.BuildParameterName("Column_Name"));
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(scmd);
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "Form_Name", DbType.String, FormNamePara);
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "Column_Name", DbType.String, fieldId);
            // MAX over no matching rows gives NULL, which comes back as DBNull and is turned into
            // 0. For example, rows with Index_Val 1 and 3 return 3, and a column with no rows
            // returns 0.
            object objresult = this.GARRERIAMain.DbMain.ExecuteScalar(dbcmd);

            if (objresult != null && objresult != DBNull.Value)
                return Convert.ToInt32(objresult);
            return 0;

        }


        /// <summary>
        /// Updates Index.
        /// </summary>
        public static void UpdateIndexCalcu(GARRERIAMain garreriaMain, string formName)
        {
            try
            {
                Sys_Form_Calculation groupCal = new Sys_Form_Calculation(garreriaMain, true);
                groupCal.FormNamePara = formName;
                groupCal.LoadDataIndex();

                if (groupCal.DataTable.Rows.Count > 0)
                {
                    // Keying on Column_Name lets Rows.Find look up rows by the names collected in
                    // findinames; duplicate column names in one form make this throw.
                    groupCal.DataTable.PrimaryKey = new DataColumn[] { groupCal.DataTable.Columns["Column_Name"] };
                    ArrayList notfind = new ArrayList();
                    ArrayList findinames = new ArrayList();
                    ArrayList findrows = new ArrayList();
                    // hsParse and notfind hold the chain of columns being followed in one pass,
                    // and are used to detect and report a cycle. shParse and findinames hold
                    // columns already placed, and findinames keeps their calculation order.
                    Hashtable hsDependson = new Hashtable();
                    Hashtable hsParse = new Hashtable();
                    SortedList shDependson = new SortedList();
                    SortedList shParse = new SortedList();
                    if (findrows == null)
                        findrows = new ArrayList();
                    else
                        findrows.Clear();
                    if (findinames == null)
                        findinames = new ArrayList();
                    else
                        findinames.Clear();
                    if (shParse == null)
                        shParse = new SortedList();
                    else
                        shParse.Clear();
                    if (shDependson == null)
                        shDependson = new SortedList();
                    else
                        shDependson.Clear();

                    string txtfind = String.Empty;

                    foreach (DataRow row in groupCal.DataTable.Rows)
                    {
                        // shDependson maps each column to its formula and starts with every row;
                        // entries leave it once their column is placed. GetKey(0) always takes the
                        // smallest remaining key in sorted order.
                        shDependson.Add(row["Column_Name"].ToString(), row["Field_Name"].ToString());
                    }

                    while (shDependson.Count > 0)
                    {
                        if (hsParse == null)
                            hsParse = new Hashtable();
                        else
                            hsParse.Clear();
                        if (notfind == null)
                            notfind = new ArrayList();
                        else
                            notfind.Clear();

                        string keyvaluefirst;

                        if (!shParse.ContainsKey(shDependson.GetKey(0)))
                        {
                            // Starts a new chain at the first unplaced column.
                            keyvaluefirst = shDependson.GetKey(0).ToString();

                            hsParse.Add(keyvaluefirst, shDependson[keyvaluefirst].ToString());
                            int ip = notfind.Add(keyvaluefirst);
                            Sys_Form_Calculation.CheckDependFieldCalculation(shDependson.GetByIndex(0).ToString(), shParse, shDependson, hsParse, notfind, findinames, ref keyvaluefirst);
                            // The call may place a dependency instead of this column; the column
                            // then stays in shDependson and is tried again later.
                            if (!shParse.ContainsKey(keyvaluefirst))
                            {
                                int ip1 = findinames.Add(keyvaluefirst);
                                shParse.Add(keyvaluefirst, shDependson[keyvaluefirst].ToString());
                                shDependson.Remove(keyvaluefirst);
                            }
                        }

                        // Repeats the same step until every column is placed, so findinames holds
                        // the whole order before any row is renumbered.
                        while (shDependson.Count > 0)
                        {
                            if (hsParse == null)
                                hsParse = new Hashtable();
                            else
                                hsParse.Clear();
                            if (notfind == null)
                                notfind = new ArrayList();
                            else
                                notfind.Clear();

                            string keyvalue;

                            if (!shParse.ContainsKey(shDependson.GetKey(0)))
                            {
                                keyvalue = shDependson.GetKey(0).ToString();
                                hsParse.Add(keyvalue, shDependson[keyvalue].ToString());
                                int i = notfind.Add(keyvalue);
                                // Example: A has "[B]+1" and B has "2". From A the call follows B,
                                // finds no bracket and places B. On the next pass B is already
                                // placed, the text after it, "+1", has no bracket, and A is
                                // placed. findinames is then B, A.
                                Sys_Form_Calculation.CheckDependFieldCalculation(shDependson.GetByIndex(0).ToString(), shParse, shDependson, hsParse, notfind, findinames, ref keyvalue);
                                if (!shParse.ContainsKey(keyvalue))
                                {
                                    int i1 = findinames.Add(keyvalue);
                                    shParse.Add(keyvalue, shDependson[keyvalue].ToString());
                                    shDependson.Remove(keyvalue);
                                }
                            }
                        }

                        DataRow foundRow = null;

                        for (int i = 0; i < findinames.Count; i++)
                        {
                            foundRow = groupCal.DataTable.Rows.Find(findinames[i]);
                            if (foundRow != null)
                            {
                                // Positions are numbered from 1. Rows that already hold their
                                // position are not edited, so B gets Index_Val 1 and A gets 2.
                                if (Convert.ToInt32(foundRow["Index_Val"]) != i + 1)
                                {
                                    foundRow["Index_Val"] = i + 1;
                                    foundRow.EndEdit();
                                }
                            }
                        }

                    }

                    groupCal.UpdateIndex();
                }
            }
            catch (Exception ex)
            {
                // The error is logged under this class name and thrown again to the caller.
                ExceptionManager.SaveLogError("Sys_Form_Calculation.UpdateIndex", ex);
                throw ex;
            }
        }


        /// <summary>
        /// Scans formula text for the first "[name]". If that name is an unplaced column, the call
        /// follows it depth first and returns at once, so the rest of the text is scanned on a
        /// later pass. Names already placed, and names that are not columns of the form, are
        /// skipped, and scanning goes on after "]". When no bracket remains, the column named by
        /// keyvalue is placed.
        /// </summary>
        private static void CheckDependFieldCalculation(string value, SortedList shparse, SortedList shDependson, Hashtable hsParse, ArrayList notfinds, ArrayList findinames, ref string keyvalue)
        {
            try
            {
                string strsplit = string.Empty;
                if (value.IndexOf("[") >= 0)
                {
                    string firstvalue = value.Substring(0, value.IndexOf("[") + 1);
                    // Takes the text between the first "[" and the first "]" as the referenced
                    // column name.
                    string valuename = value.Substring(value.IndexOf("[") + 1, value.IndexOf("]") - value.IndexOf("[") - 1);

                    if (!shparse.ContainsKey(valuename))
                    {
                        if (shDependson.ContainsKey(valuename))
                        {
                            // The name is already in the current chain, so the formulas refer to
                            // each other in a cycle. Example: A has "[B]" and B has "[A]". The
                            // error lists each column in the chain, A then B, with its formula.
                            if (hsParse.ContainsKey(valuename))
                            {
                                string message = "Code define cyclical please check ";

                                ICollection key = hsParse.Keys;
                                for (int i = 0; i < notfinds.Count; i++)
                                {
                                    message = string.Concat(message, Environment.NewLine, " Group_Code = : ", notfinds[i]?.ToString(), " : Field_Name Code = : ", hsParse[notfinds[i]].ToString());
                                }

                                throw new Exception(message);
                            }
                            else
                            {
                                // The name joins the chain and becomes keyvalue, so the caller
                                // sees which column was placed.
                                hsParse.Add(valuename, shDependson[valuename].ToString());
                                int i = notfinds.Add(valuename);
                                keyvalue = valuename;
                                CheckDependFieldCalculation(shDependson[keyvalue].ToString(), shparse, shDependson, hsParse, notfinds, findinames, ref keyvalue);
                                return;
                            }
                        }

                    }

                    // Continues with the text after the first "]"; an empty remainder ends this
                    // call without placing anything.
                    strsplit = value.Substring(value.IndexOf("]") + 1, value.Length - value.IndexOf("]") - 1);
                    if (string.Empty != strsplit)
                    {
                        CheckDependFieldCalculation(strsplit, shparse, shDependson, hsParse, notfinds, findinames, ref keyvalue);
                    }

                }
                else
                {
                    if (!shparse.ContainsKey(keyvalue))
                    {
                        // Appending here fixes this column's calculation position. Removing it
                        // from shDependson ends the outer loops once every column is placed.
                        int i = findinames.Add(keyvalue);
                        shparse.Add(keyvalue, shDependson[keyvalue].ToString());
                        shDependson.Remove(keyvalue);

                    }
                }
                return;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}

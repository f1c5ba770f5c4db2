/*
 * Keeps a DataSet loaded from an XML schema and data file, answers simple SQL-like SELECT strings
 * against it in memory, applies simple UPDATE and INSERT strings to it and writes the whole set
 * back to the same data file. The two GetValueByTag helpers cut query text into space-separated
 * words. The pieces become a DataView filter and sort, and the rows that pass are copied into a
 * detached clone of the source table. FillSQLDataToXml produces the data and schema file pair that
 * the constructors read. ExecuteNonQuery keeps its parsed pieces in instance fields, which each
 * call overwrites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace GARRERIA.Base.Utilities
{
    [Serializable]
    public partial class XmlQuery
    {
        /// <summary>
        /// Every query reads from this set, and ExecuteNonQuery and Save write all of it back to
        /// the file named in Namefilexml.
        /// </summary>
        private DataSet mDataset;
        public DataSet Dataset
        {
            get { return mDataset; }
            set { mDataset=value; }
        }
        /// <summary>
        /// Path of the XML data file that the constructor read; ExecuteNonQuery and Save overwrite
        /// this same file.
        /// </summary>
        private string Namefilexml;
        /// <summary>
        /// Reads the schema before the data so loaded values take the schema's column types, then
        /// sets primary keys on the two user tables; the UPDATE path of ExecuteNonQuery needs such
        /// a key for Rows.Find.
        /// </summary>
        public XmlQuery(string NameFileXml, string NameFileXmlSchema)
        {
            this.Dataset = new DataSet(); Namefilexml = NameFileXml;
            this.Dataset.ReadXmlSchema(NameFileXmlSchema);
            var df=Dataset.ReadXml(NameFileXml);
            // A missing table or column throws here and the catch swallows it, leaving keys unset;
            // if the first assignment fails, the second is never tried.
            try
            {
                this.Dataset.Tables["GARRERIA_UserTable"].PrimaryKey = new DataColumn[1] { this.Dataset.Tables["GARRERIA_UserTable"].Columns["IDUserTable"] };
                this.Dataset.Tables["GARRERIA_UserTableRight"].PrimaryKey = new DataColumn[3] { this.Dataset.Tables["GARRERIA_UserTableRight"].Columns["IDUserTable"], this.Dataset.Tables["GARRERIA_UserTableRight"].Columns["IDUser"], this.Dataset.Tables["GARRERIA_UserTableRight"].Columns["IDUserEmployee"] };
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads the same way but sets no primary keys, so an UPDATE finds rows only in tables
        /// whose key comes from the schema itself.
        /// </summary>
        public XmlQuery(string NameFileXml, string NameFileXmlSchema,bool isupdate)
        {
            this.Dataset = new DataSet(); Namefilexml = NameFileXml;
            this.Dataset.ReadXmlSchema(NameFileXmlSchema);
            var df = Dataset.ReadXml(NameFileXml);
        }
        private string[] listfielda;
        private string[] listCondition;
        private string[] listemp;
        private string[] listonlyfield;
        private string[] listonlywhere;
        /// <summary>
        /// Runs sql through GetDataTableByQuery and appends each non-empty fieldID value after a
        /// single quote and strExtra, followed by a comma, then drops the trailing comma. With
        /// strExtra "x" and values 3 and 7 the result is 'x3,'x7; no rows give an empty string.
        /// </summary>
        public string  GetListID(string strExtra, string sql, string fieldID)
        {
            string idList = "";
            foreach (DataRow dr in GetDataTableByQuery(sql).Rows)
            {
                if (dr[fieldID].ToString() != "")
                {
                    string[] parts = new string[5] { idList, "'", strExtra, dr[fieldID].ToString(), "," };
                    idList = string.Concat(parts);
                }
            }
            if (idList.Length > 0)
            {
                return idList.Remove(idList.Length - 1, 1);
            }
            return "";
        }
        /// <summary>
        /// Opens conn itself, so the connection must arrive closed. tables is a '~'-separated name
        /// list; each name is filled with select * into a DataTable of that name, then the data
        /// goes to xml_file and the schema to dst_file, the pair the constructors read.
        /// </summary>
        public void FillSQLDataToXml(SqlConnection conn, string xml_file, string dst_file, string tables )
        {
            conn.Open();
            DataSet ds = new DataSet();
            string tablelist = tables;
            char[] separator = { '~' };
            string[] str_tablenames = tablelist.Split(separator);
            List<string> tablenames = new List<string>();
            for (int row = 0; row < str_tablenames.Length; row += 1)
            {
                tablenames.Add(str_tablenames[row]);
            }
            DataTable tbl = new DataTable();
            for (int i = 0; i < tablenames.Count; i++)
            {
                tbl = new DataTable();
                SqlDataAdapter da = new SqlDataAdapter("select * from " + tablenames[i], conn);
                int c= da.Fill(tbl);
                tbl.TableName = tablenames[i]; ds.Tables.Add(tbl);
            }
             ds.WriteXml(xml_file);ds.WriteXmlSchema(dst_file);
         
        }
        /// <summary>
        /// Expects "SELECT a, b FROM T WHERE expr ORDER BY col" with each keyword as its own
        /// space-delimited word, and answers it from Dataset. For "SELECT IDUser, Name FROM T WHERE
        /// ID=5" the fields are "IDUser Name", the table is T and the filter is "ID=5".
        /// </summary>
        public DataTable GetDataTableByQuery(string query)
        {
                string field = GetValueByTag(query, "SELECT", "FROM");
                string table = GetValueByTag(query, "FROM", 1);
                // Keyword detection here is a case-sensitive substring search, while the two-tag
                // GetValueByTag matches tags case-insensitively.
                bool hassort = (query.IndexOf("ORDER BY") >= 0 ? true : false) == true;
                bool hasfilter = (query.IndexOf("WHERE") >= 0 ? true : false) == true;
                string filter = "";
                if (hasfilter == true)
                {
                    // The filter runs from WHERE up to ORDER or the end of the text, and
                    // GetValueByTag strips every comma, so the filter expression cannot contain
                    // commas.
                    filter = GetValueByTag(query, "WHERE", "ORDER");
                }
                else if (hassort == true)
                {
                    filter = "";
                }
                else
                {
                    if (query.IndexOf("WHERE") > 0)
                    {
                        filter = GetValueByTag(query, "WHERE", "GROUP BY");
                    }
                }
                // The sort is the single word two after ORDER, so "ORDER BY Name DESC" sorts
                // ascending by Name only.
                string sort = hassort == true ? GetValueByTag(query, "ORDER", 2) : "";
                // Clone copies columns and constraints but no rows, so the returned table is
                // detached and edits to it never reach Dataset.
                DataTable table2 = Dataset.Tables[table].Clone();
                if (filter == "")
                {
                    // With no WHERE, rows whose ID is not 0 are returned, so the table needs an ID
                    // column for this filter to evaluate.
                    filter = "ID<>0";
                }
                DataView dv = new DataView(Dataset.Tables[table], filter, sort, DataViewRowState.CurrentRows);
                DataRow dr;
                foreach (DataRowView row in dv)
                {
                    dr = table2.NewRow();
                    dr.ItemArray = row.Row.ItemArray;
                    dr.EndEdit(); table2.Rows.Add(dr);
                }
                // Emptying the cloned primary key drops its constraint, so key columns can pass
                // CanRemove below.
                table2.PrimaryKey = new DataColumn[0];
                // A column survives when its name appears anywhere in the field text, so with
                // fields "IDUser Name" a column named ID is also kept; i-- after RemoveAt
                // re-checks the column that shifted into place.
                if (field.Trim() != "*")
                {
                    for (int i = 0; i < table2.Columns.Count - 1; i++)
                    {
                        if (field.IndexOf(table2.Columns[i].ColumnName) < 0 && table2.Columns.CanRemove(table2.Columns[i]))
                        {
                            table2.Columns.RemoveAt(i); i--;
                        }
                    }
                }
                return table2;
        }
        /// <summary>
        /// Copies nametable, adds nametable2's columns to the copy, and fills them from nametable2
        /// rows matched on ID1_ID2, given as "first table column,second table column" and compared
        /// as strings. It then applies filterrow and sort through a DataView. Unmatched rows keep
        /// DBNull in the added columns, and when several rows match, the last one wins.
        /// </summary>
        public DataTable Join2Tables(string nametable, string nametable2, string ID1_ID2, string filterrow , string sort)
        {
                DataTable table = Dataset.Tables[nametable].Clone(); DataTable table2 = Dataset.Tables[nametable2].Clone();
                string[] columnid = ID1_ID2.Split(new char[1] { ',' });
                DataRow dr;
                DataTable restable2;
                foreach (DataRow row in Dataset.Tables[nametable].Rows)
                {
                    dr = table.NewRow();
                    dr.ItemArray = row.ItemArray;
                    table.Rows.Add(dr);
                }
                // Add throws on a name that is already present, and the catch ignores it, so
                // columns shared by both tables keep the first table's definition.
                foreach (DataColumn col in table2.Columns)
                {
                    string columnname = col.ColumnName;
                    if (columnname != columnid[0])
                    {
                        try
                        {
                            DataColumn datacolumn = table.Columns.Add(col.ColumnName, col.DataType);
                        }
                        catch
                        {
                        }
                    }
                }
                foreach (DataRow row2 in Dataset.Tables[nametable2].Rows)
                {
                    dr = table2.NewRow();
                    dr.ItemArray = row2.ItemArray;
                    table2.Rows.Add(dr);
                }
                // ToString comparison lets keys of different types match, such as int 5 and string
                // "5"; all of table2's columns are then written by name, so shared columns take
                // the second table's value.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    foreach (DataRow row3 in table2.Rows)
                    {
                        if (table.Rows[i][columnid[0]].ToString() == row3[columnid[1]].ToString())
                        {
                            for (int j = 0; j < table2.Columns.Count; j++)
                            {
                                // Non-null values are written as strings and converted to the column's type
                                // by the DataTable.
                                table.Rows[i][table2.Columns[j].ColumnName] = row3.IsNull(table2.Columns[j].ColumnName) ? DBNull.Value : row3[table2.Columns[j].ColumnName].ToString();
                            }
                        }
                    }
                }
                // Empty IDs, which unmatched rows can have, become -1 so that filterrow and sort
                // see a value rather than null.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (table.Columns.IndexOf("ID") >= 0)
                    {
                        if (table.Rows[i]["ID"].ToString() == "")
                        {
                            table.Rows[i]["ID"] = -1;
                        }
                    }
                }
                DataView dv = new DataView(table, filterrow, sort, DataViewRowState.CurrentRows);
                restable2 = table.Clone();
                foreach (DataRowView dr1 in dv)
                {
                    dr = restable2.NewRow();
                    dr.ItemArray = dr1.Row.ItemArray;
                    dr.EndEdit(); restable2.Rows.Add(dr);
                }
                return restable2;
        }
        /// <summary>
        /// Parses and copies as the one-argument overload does, still reading from this.Dataset,
        /// then publishes the result into dataset under the source table's name. If no table has
        /// that name, table2 itself is added; otherwise the existing table is cleared and refilled
        /// with copies.
        /// </summary>
        public DataTable GetDataTableByQuery(DataSet dataset, string query)
        {
                string field = GetValueByTag(query, "SELECT", "FROM");
                string table = GetValueByTag(query, "FROM", 1);
                bool hassort = (query.IndexOf("ORDER BY") >= 0 ? true : false) == true;
                bool hasfilter = (query.IndexOf("WHERE") >= 0 ? true : false) == true;
                string filter;
                if (hasfilter == true)
                {
                    filter = GetValueByTag(query, "WHERE", "ORDER");
                }
                else if (hassort == true)
                {
                    filter = "";
                }
                else
                {
                    filter = "";
                }

                string sort = hassort == true ? GetValueByTag(query, "ORDER", 2) : "";
                DataTable table2 = Dataset.Tables[table].Clone();
                if (filter == "")
                {
                    filter = "ID<>0";
                }
                DataView dv = new DataView(Dataset.Tables[table], filter, sort, DataViewRowState.CurrentRows);
                DataRow dr;
                foreach (DataRowView row in dv)
                {
                    dr = table2.NewRow();
                    dr.ItemArray = row.Row.ItemArray;
                    dr.EndEdit(); table2.Rows.Add(dr);
                }
                table2.PrimaryKey = new DataColumn[0];
                if (field.Trim() != "*")
                {
                    for (int i = 0; i < table2.Columns.Count - 1; i++)
                    {
                        if (field.IndexOf(table2.Columns[i].ColumnName) < 0 && table2.Columns.CanRemove(table2.Columns[i]))
                        {
                            table2.Columns.RemoveAt(i); i--;
                        }
                    }
                }
                #region
                string[] tables = table.Split(new char[1] { ',' });
                string tablename;
                for (int i = 0; i < tables.Length; i++)
                {
                    tablename = tables[i];
                    if (dataset.Tables.IndexOf(tablename) < 0)
                    {
                        // After this add, the returned table is the same object held by dataset,
                        // whereas the else branch leaves the caller a separate copy.
                        dataset.Tables.Add(table2);
                    }
                    else
                    {
                        // ImportRow copies values into the existing table's own columns and keeps
                        // that table's schema.
                        dataset.Tables[tablename].Clear();
                        foreach (DataRow drr in table2.Rows)
                        {
                            dataset.Tables[tablename].ImportRow(drr);
                        }
                    }
                }
                #endregion
                return table2;
        }
        /// <summary>
        /// Finds the first word exactly equal to strTag1, case-sensitive, and returns the word
        /// nextfirstcharacter places after it; "SELECT * FROM Users WHERE" with FROM and 1 gives
        /// Users. If the tag is absent, x stays 0, so the offset counts from the first word; going
        /// past the end throws IndexOutOfRangeException.
        /// </summary>
        private string GetValueByTag(string strSQL, string strTag1, int nextfirstcharacter)
        {
            // Tabs become spaces so that tab-separated keywords still split into words; line
            // breaks are not converted.
            strSQL = strSQL.Replace("\t", " ");
            string s = strSQL; char[] strsplit = { ' ' };
            string[] words = s.Split(strsplit);
            int x = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (words[i].ToString().Equals(strTag1))
                { x = i; break; }
            }
            return words[x + nextfirstcharacter].ToString();
        }
        /// <summary>
        /// Finds strTag1 case-insensitively and joins the following words up to, but not including,
        /// strTag2, then removes commas and trims; "SELECT IDUser, Name FROM T" with SELECT and
        /// FROM gives "IDUser Name". With strTag2 "", collection stops at the first empty word that
        /// doubled spaces produce, or at the end.
        /// </summary>
        private string GetValueByTag(string strSQL, string strTag1, string strTag2)
        {
            strSQL = strSQL.Replace("\t", " ");
            string s = strSQL; char[] strsplit = { ' ' };
            string[] words = s.Split(strsplit);
            int x = 0;
            for (int i = 0; i < words.Length; i++)
            {
                if (words[i].ToString().ToUpper() == strTag1.ToUpper())
                {
                    x = i; break;
                }
            }
            string retword="";
            for (int i = x + 1; i < words.Length; i++)
            {
                if (words[i].ToString().ToUpper().Trim() == strTag2.ToUpper().Trim())
                { break; }
                retword =string.Concat(retword," ", words[i].ToString());
            }
            return retword.Replace(",", "").Trim();
        }
        /// <summary>
        /// Acts only when the first word is UPDATE or INSERT and otherwise does nothing; either
        /// branch writes the entire Dataset to Namefilexml.
        /// </summary>
        public void ExecuteNonQuery(string commandtext)
        {
            string s = commandtext; char[] strsplit = { ' ' };
            string[] words = s.Split(strsplit);
            string tablename = ""; string where = "";
            bool hasupdate = false;
            for (int i = 0; i < words.Length; i++)
            {
                if (words[i].ToUpper().Trim() == "UPDATE")
                {
                    hasupdate = true; break;
                }
            }
            // Expected shape is "UPDATE T SET a='v', b='w' WHERE key=value" with exactly one
            // condition.
            if (words[0].ToString().ToUpper().Trim() == "UPDATE")
            {
                tablename = GetValueByTag(commandtext, "UPDATE", "SET").Trim();
                if (hasupdate == true)
                {
                    where = GetValueByTag(commandtext.Replace(",", "\u0001"), "SET", "WHERE");
                    string temp = GetValueByTag(commandtext, "WHERE", "").Trim();
                    // Spaces around '=' are removed first, so the split on " =" normally leaves a
                    // single element holding the whole condition.
                    listCondition = temp.Replace(" =", "=").Replace("= ", "=").Split(new string[] { " =" },
                               StringSplitOptions.RemoveEmptyEntries);//Loc`thua', khoang`troing
                }
                else
                {
                    where = GetValueByTag(commandtext, "SET", "");
                }
                where = where.Replace("\u0001", ",");
                where = where.Replace("@", "¿");
                listemp = where.Split(new char[] { ',' });
                // Only the value after '=' is used: it goes to Rows.Find, so it must be a value of
                // the table's single-column primary key.
                listonlywhere = listCondition[0].Split(new char[] { '=' });
                listonlywhere[0] = listonlywhere[0].Replace("'", "");
                #region
                // When no row matches, dr is null and every assignment is skipped, but the file is
                // still written.
                DataRow dr = Dataset.Tables[tablename].Rows.Find(listonlywhere[1].ToString().Trim());
                foreach (string field in listemp)
                {
                    listonlyfield = field.Split(new char[] { '=' });
                    listonlyfield[1] = listonlyfield[1].Trim().Replace("'", "");
                    if (dr != null)
                    {
                        // Each assigned value goes through DateTime.Parse with the current
                        // culture; a non-date value throws FormatException, and values already
                        // assigned stay in the row while the file is not written.
                        dr[listonlyfield[0].Trim()] = DateTime.Parse(listonlyfield[1]);
                        dr.EndEdit();
                    }
                }
                #endregion
                // AcceptChanges marks the rows unchanged before WriteXml writes all tables, not
                // just this one.
                Dataset.Tables[tablename].AcceptChanges();
                Dataset.WriteXml(Namefilexml);
            }
            if (words[0].ToString().ToUpper().Trim() == "INSERT")
            {
                // Takes "INSERT INTO T VALUES (1, 'abc')" or "INSERT INTO T(cols) VALUES ..."; a
                // column list is dropped, and the values fill the columns by position.
                tablename = GetValueByTag(commandtext, "INTO", "VALUES");
                if (tablename.IndexOf("(") >= 0)
                {
                    tablename = tablename.Substring(0,
                        tablename.IndexOf("(", 0)).Trim();
                }
                where = GetValueByTag(commandtext.Replace(",", "\u0001"), "VALUES", "").Replace("\u0001", " ");
                // For "(1, 'abc')" the comma becomes a space, giving "(1  'abc')", which splits
                // into "(1" and "'abc')" and cleans to 1 and abc; a quoted value containing a
                // space therefore becomes two values.
                listonlyfield = where.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < listonlyfield.Length; i++)
                {
                    listonlyfield[i] = listonlyfield[i].Replace("'", "");
                    listonlyfield[i] = listonlyfield[i].Replace("(", "");
                    listonlyfield[i] = listonlyfield[i].Replace(")", "");
                }
                #region
                DataRow dr = Dataset.Tables[tablename].NewRow();
                for (int i = 0; i < listonlyfield.Length; i++)
                {
                    // Values are stored as strings by position and converted to each column's
                    // type; more values than columns throws IndexOutOfRangeException, while fewer
                    // leave the later columns at their defaults.
                    dr[i] = listonlyfield[i].ToString();
                }
                dr.EndEdit();
                // Where the table has a primary key, a duplicate key throws ConstraintException
                // here, before the file is written.
                Dataset.Tables[tablename].Rows.Add(dr);
                #endregion
                Dataset.Tables[tablename].AcceptChanges();
                Dataset.WriteXml(Namefilexml);
            }
        }

        /// <summary>
        /// Commits every pending change and writes the set to Namefilexml; on any exception the
        /// write is tried once more, and a second failure propagates to the caller.
        /// </summary>
        public void Save()
        {
            Dataset.AcceptChanges();
            try
            {
                Dataset.WriteXml(Namefilexml);
            }
            catch
            {
                Dataset.WriteXml(Namefilexml);
            }
        }

    }
}

/*
 * Splits strings on the four-character delimiter "&7#;", turns such a list into an SQL OR filter,
 * hashes keys with MD5, groups DataTable rows by key columns while summing numeric columns, and
 * runs database checks. Each grouping method splits its field lists with ParseString, makes those
 * key columns the destination's primary key, then walks the source rows, copying the first row of
 * each key and adding later rows' sums into it. When source and destination names match, grouping
 * happens in a clone whose rows are copied back into the source. ValidKey passes KeyEncryptor
 * output through ValidKey1.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.XtraEditors ;
using System.Security.Cryptography ;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Tools
{
	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	public class Utilities
	{
		/// <summary>
		/// Holds no state; every member is static, so no instance is needed.
		/// </summary>
		public Utilities()
		{
		}

       

        /// <summary>
        /// Splits instr on "&amp;7#;" into trimmed parts, first appending a trailing delimiter so
        /// the last part is emitted by the loop. Example: "a&amp;7#;b" becomes
        /// "a&amp;7#;b&amp;7#;", the delimiter is found at 1 and 6, giving ["a","b"]. Empty or
        /// blank input yields an empty array, and null input throws on Trim.
        /// </summary>
        public static string[] ParseString(string instr)
        {
            int start = 0;
            int retCount = 0;
            int fromPos = 0;
            string str = instr;

            if (str.Trim().Length > 0)
                str = str.Trim() + "&7#;";

            if (str.Trim().Length > 0)
            {
                if (str.IndexOf("&7#;", 0) == 0)
                    str = str.Substring(3);
            }
            ArrayList arrlist = new ArrayList();
            retCount = str.IndexOf("&7#;", fromPos);

            // The loop ends when no delimiter remains; two adjacent delimiters produce an
            // empty-string entry.
            while (retCount > 0)
            {

                arrlist.Add(str.Substring(start, retCount - start).Trim());
                // start skips the whole four-character delimiter, while the next search begins on
                // the delimiter's last character, which cannot begin another match.
                start = retCount + 4;
                fromPos = retCount + 3;
                retCount = str.IndexOf("&7#;", fromPos);
            }
            string[] retStr = new string[arrlist.Count];
            for (int i = 0; i < arrlist.Count; i++)
                retStr[i] = ((string)arrlist[i]).ToString();
            return retStr;
        }
        /// <summary>
        /// Builds an OR of equality tests on fieldName, one per part of str, doubling single quotes
        /// so each value stays one SQL literal. Example: str "a&amp;7#;O'B" with fieldName "Code"
        /// gives "(Code='a') OR (Code='O''B'))", the last ")" being appended after the final term.
        /// Empty str returns an empty string.
        /// </summary>
        public static string ParseString(string str, string fieldName)
        {
            StringBuilder sb = new StringBuilder();
            string[] tmpRet = ParseString(str);
            for (int i = 0; i < tmpRet.Length; i++)
            {
                if (i == 0)
                {
                    sb.Append("(").Append(fieldName).Append("='").Append(tmpRet[i].Replace("'", "''")).Append("')");
                }
                else
                {
                    sb.Append(" OR (").Append(fieldName).Append("='").Append(tmpRet[i].Replace("'", "''")).Append("')");
                }
                if (i == tmpRet.Length - 1)
                {
                    sb.Append(")");
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns the MD5 hash of s's ASCII bytes as lowercase hex; "x" has no zero padding, so
        /// 0x0A becomes "a" and 0xFF "ff", and the result is 16 to 32 characters. Non-ASCII
        /// characters are encoded as '?' before hashing.
        /// </summary>
        public static string ValidKey1(string s)
        {
            MD5 md5 = MD5CryptoServiceProvider.Create();
            // convert to array of bytes
            System.Text.ASCIIEncoding encoder = new System.Text.ASCIIEncoding();
            byte[] hashValue, buffer = encoder.GetBytes(s);

            // hash the data and retrieve the result in a byte[] 
            hashValue = md5.ComputeHash(buffer);
            string tmp = "";
            foreach (byte b in hashValue)
            {

                tmp += b.ToString("x");
            }
            return tmp;
        }
        /// <summary>
        /// Passes s through KeyEncryptor.Encrypt and returns ValidKey1's hex hash of that output.
        /// </summary>
        public static string ValidKey(string s)
        {
            KeyEncryptor c = new KeyEncryptor();
            return ValidKey1(c.Encrypt(s));
        }
        /// <summary>
        /// Groups rows of tblsrcName into tbldesName by the "&amp;7#;"-separated key columns in
        /// fields, summing the Amount column. A missing destination is created with the source's
        /// column names and types; an existing one keeps its rows, which take part in matching.
        /// Source rows are changed in place: null key values become empty strings and a null Amount
        /// becomes 0.
        /// </summary>
        public static void GroupTable(DataSet ds, string tblsrcName, string tbldesName, string fields)
        {
            DataTable tblsrc = ds.Tables[tblsrcName];
            DataTable tbldes = ds.Tables[tbldesName];
            string[] tempFields = ParseString(fields);
            if (tbldes == null)
            {
                tbldes = ds.Tables.Add(tbldesName);
                foreach (DataColumn dc in tblsrc.Columns)
                {
                    DataColumn dc1 = new DataColumn(dc.ColumnName, dc.DataType);
                    tbldes.Columns.Add(dc1);
                }
            }
            DataColumn[] primaryColumns = new DataColumn[tempFields.Length];
            for (int i = 0; i < tempFields.Length; i++)
            {
                primaryColumns[i] = tbldes.Columns[tempFields[i]];
            }


            // The key lets Rows.Find look up a group by its key values; duplicate key values
            // already in the destination make this assignment throw.
            tbldes.PrimaryKey = primaryColumns;

            foreach (DataRow dr in tblsrc.Rows)
            {
                object[] vals = new object[tempFields.Length];
                for (int i = 0; i < tempFields.Length; i++)
                {
                    if (dr[tempFields[i]] == System.DBNull.Value)
                    {
                        dr[tempFields[i]] = string.Empty ;
                        dr.EndEdit();
                    }
                    vals[i] = dr[tempFields[i]];
                }
                if (dr["Amount"] == System.DBNull.Value)
                {
                    dr["Amount"] = 0;
                    dr.EndEdit();
                }
                // Find takes values in primary-key column order, which is the order of fields, so
                // vals is filled in that order.
                DataRow dr1 = tbldes.Rows.Find(vals);
                if (dr1 == null)
                {
                    dr1 = tbldes.NewRow();
                    dr1.ItemArray = (object[])dr.ItemArray.Clone();
                    tbldes.Rows.Add(dr1);
                }
                else
                {
                    //Update Amount
                    dr1["Amount"] = Convert.ToDecimal(dr1["Amount"]) + Convert.ToDecimal(dr["Amount"]);
                    // A group whose running Amount reaches zero is dropped at once, so a later row
                    // with the same key starts a fresh group. Example: Amounts 5, -5, 3 for one
                    // key leave one row with 3.
                    if (Convert.ToDecimal(dr1["Amount"]) == 0)
                    {
                        tbldes.Rows.Remove(dr1);
                        tbldes.AcceptChanges();
                    }
                }
            }

            // Commits all added and changed destination rows so they read as unchanged.
            tbldes.AcceptChanges();
        }
        /// <param name="sumfields">Fields seperate by &7#;</param>
        public static void GroupTable(DataSet ds, string tblsrcName, string tbldesName, string fields, string sumfields)
        {
            // Works like the Amount-only overload but zero-fills and sums each column listed in
            // sumfields. When source and destination names are equal, grouping is done in a clone
            // of the source, which is not added to the DataSet.
            DataTable tblsrc = ds.Tables[tblsrcName];
            DataTable tbldes = null;
            if ((tblsrcName != tbldesName))
            {
                tbldes = ds.Tables[tbldesName];
            }
            else
            {
                // Clone copies columns and constraints but no rows, so the source can be regrouped
                // into it.
                tbldes = tblsrc.Clone();
            }
            string[] tempFields = ParseString(fields);
            string[] tempSumFields = ParseString(sumfields);
            if (tbldes == null)
            {
                tbldes = ds.Tables.Add(tbldesName);
                foreach (DataColumn dc in tblsrc.Columns)
                {
                    DataColumn dc1 = new DataColumn(dc.ColumnName, dc.DataType);
                    tbldes.Columns.Add(dc1);
                }
            }
            DataColumn[] primaryColumns = new DataColumn[tempFields.Length];
            for (int i = 0; i < tempFields.Length; i++)
            {
                primaryColumns[i] = tbldes.Columns[tempFields[i]];
            }


            tbldes.PrimaryKey = primaryColumns;

            foreach (DataRow dr in tblsrc.Rows)
            {
                object[] vals = new object[tempFields.Length];
                for (int i = 0; i < tempFields.Length; i++)
                {
                    if (dr[tempFields[i]] == System.DBNull.Value)
                    {
                        dr[tempFields[i]] = string.Empty;
                        dr.EndEdit();
                    }
                    vals[i] = dr[tempFields[i]];
                }
                for (int i = 0; i < tempSumFields.Length; i++)
                {
                    if (dr[tempSumFields[i]] == System.DBNull.Value)
                    {
                        dr[tempSumFields[i]] = 0;
                        dr.EndEdit();
                    }
                }
                DataRow dr1 = tbldes.Rows.Find(vals);
                if (dr1 == null)
                {
                    dr1 = tbldes.NewRow();
                    dr1.ItemArray = (object[])dr.ItemArray.Clone();
                    tbldes.Rows.Add(dr1);
                }
                else
                {
                    //Update Amount
                    bool isDelete = false;
                    // Source columns are matched to the sum list by case-sensitive name, so a sum
                    // field is only added up when spelled with the column's exact case.
                    foreach (DataColumn dc in tblsrc.Columns)
                    {
                        for (int i = 0; i < tempSumFields.Length; i++)
                        {
                            if (string.Compare(dc.ColumnName, tempSumFields[i], false) == 0)
                            {

                                dr1[dc.ColumnName] = Convert.ToDecimal(dr1[dc.ColumnName]) + Convert.ToDecimal(dr[dc.ColumnName]);
                                if (Convert.ToDecimal(dr1[dc.ColumnName]) == 0)
                                {
                                    // The group is removed if any one sum column totals zero.
                                    // Example: with sums Qty and Amount, totals Qty 0 and Amount
                                    // 10 still remove the group.
                                    isDelete = true;
                                }
                            }

                        }
                    }
                    if (isDelete)
                    {
                        tbldes.Rows.Remove(dr1);
                        tbldes.AcceptChanges();
                    }                    
                }
            }
            tbldes.AcceptChanges();
            // For in-place grouping the source is emptied and refilled with the grouped rows,
            // which stay in the Added state because no AcceptChanges follows; the clone is then
            // cleared.
            if (tblsrcName == tbldesName)
            {
                tblsrc.Clear();
                foreach (DataRow dr in tbldes.Rows)
                {
                    DataRow dr1 = tblsrc.NewRow();
                    dr1.ItemArray = (object[])dr.ItemArray.Clone();
                    tblsrc.Rows.Add(dr1);
                }
                tbldes.Clear();
            }
        }
        /// <param name="sumfields">Fields seperate by &7#;</param>
        public static void GroupTableAllowZero(DataSet ds, string tblsrcName, string tbldesName, string fields, string sumfields)
        {
            // Same as GroupTable with sumfields, except that groups whose totals reach zero are
            // kept, so each key from the source ends with one destination row.
            DataTable tblsrc = ds.Tables[tblsrcName];
            DataTable tbldes = null;
            if ((tblsrcName != tbldesName))
            {
                tbldes = ds.Tables[tbldesName];
            }
            else
            {
                tbldes = tblsrc.Clone();
            }
            string[] tempFields = ParseString(fields);
            string[] tempSumFields = ParseString(sumfields);
            if (tbldes == null)
            {
                tbldes = ds.Tables.Add(tbldesName);
                foreach (DataColumn dc in tblsrc.Columns)
                {
                    DataColumn dc1 = new DataColumn(dc.ColumnName, dc.DataType);
                    tbldes.Columns.Add(dc1);
                }
            }
            DataColumn[] primaryColumns = new DataColumn[tempFields.Length];
            for (int i = 0; i < tempFields.Length; i++)
            {
                primaryColumns[i] = tbldes.Columns[tempFields[i]];
            }


            tbldes.PrimaryKey = primaryColumns;

            foreach (DataRow dr in tblsrc.Rows)
            {
                object[] vals = new object[tempFields.Length];
                for (int i = 0; i < tempFields.Length; i++)
                {
                    if (dr[tempFields[i]] == System.DBNull.Value)
                    {
                        dr[tempFields[i]] = string.Empty;
                        dr.EndEdit();
                    }
                    vals[i] = dr[tempFields[i]];
                }
                for (int i = 0; i < tempSumFields.Length; i++)
                {
                    if (dr[tempSumFields[i]] == System.DBNull.Value)
                    {
                        dr[tempSumFields[i]] = 0;
                        dr.EndEdit();
                    }
                }
                DataRow dr1 = tbldes.Rows.Find(vals);
                if (dr1 == null)
                {
                    dr1 = tbldes.NewRow();
                    dr1.ItemArray = (object[])dr.ItemArray.Clone();
                    tbldes.Rows.Add(dr1);
                }
                else
                {
                    //Update Amount
                  
                    foreach (DataColumn dc in tblsrc.Columns)
                    {
                        for (int i = 0; i < tempSumFields.Length; i++)
                        {
                            if (string.Compare(dc.ColumnName, tempSumFields[i], false) == 0)
                            {

                                dr1[dc.ColumnName] = Convert.ToDecimal(dr1[dc.ColumnName]) + Convert.ToDecimal(dr[dc.ColumnName]);
                             
                            }

                        }
                    }
                    
                }
            }
            tbldes.AcceptChanges();
            if (tblsrcName == tbldesName)
            {
                tblsrc.Clear();
                foreach (DataRow dr in tbldes.Rows)
                {
                    DataRow dr1 = tblsrc.NewRow();
                    dr1.ItemArray = (object[])dr.ItemArray.Clone();
                    tblsrc.Rows.Add(dr1);
                }
                tbldes.Clear();
            }
        }

        /// <summary>
        /// Runs two queries against db; a failed load throws a new Exception with a fixed message,
        /// dropping the original exception, and the values read can throw as checked below.
        /// </summary>
        internal static void CheckLicense(Database db)
        {
          
            // Reads the EndDate row of dbo.GnSetting; no row or a null value skips the first
            // check.
            string sql = "SELECT EndDate=SETTING_VALUE FROM dbo.GnSetting WHERE ID='EndDate'";

            DataTable tbl;
            try
            {
                tbl = db.LoadDataTable(db.GetSqlStringCommand(sql ), "Chk");
            }
            catch (Exception)
            {

                throw new Exception("Không thể kết nối với cơ sở dữ liệu trong phần mềm, vui lòng kiểm tra lại hệ thống!");
            }
            
            
            if (tbl.Rows.Count > 0)
            {
                if (tbl.Rows[0]["EndDate"] != DBNull.Value)
                {
                    if (DateTimeHelper.DiffDay(Convert.ToDateTime(tbl.Rows[0]["EndDate"]), Convert.ToDateTime(tbl.Rows[0]["Today"])).Days > 0)
                        throw new Exception("Bản cài đặt phiên bản dùng thử đã kết thúc.Mọi chi tiết xin liên hệ email:support@vendor.example , tel: 0900 000 001/ 0900 000 002 , fax: (+84).000000000!");
                }
            }
            sql = "select getdate()";
            // tbl is cleared and then replaced by the second query's result.
            tbl.Clear();
            try
            {
                tbl = db.LoadDataTable(db.GetSqlStringCommand(sql), "Chk");
            }
            catch (Exception )
            {

                throw new Exception("Không thể kết nối với cơ sở dữ liệu trong phần mềm, vui lòng kiểm tra lại hệ thống!");
            }
            if (tbl.Rows.Count > 0)
            {
                if (tbl.Rows[0]["Days"] != DBNull.Value)
                {
                    // Throws the same message as the first check when the value read exceeds 1095.
                    if (Convert.ToInt32(tbl.Rows[0]["Days"]) > 1095)
                        throw new Exception("Bản cài đặt phiên bản dùng thử đã kết thúc.Mọi chi tiết xin liên hệ email:support@vendor.example , tel: 0900 000 001/ 0900 000 002 , fax: (+84).000000000!");
                }
            }           
        }
	}
}

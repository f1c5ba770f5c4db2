/*
 * Reads worksheets from an Excel workbook through OLE DB into DataTables. Connection strings are
 * made by joining fixed text around the workbook path, and the sheet-name lookups end with a
 * different piece than the data reads do. The two index-based GetSheetData overloads first call
 * GetStrExcelSheetNames to turn the sheet index into a sheet name, then read from that sheet. The
 * overloads that take pr_key then drop rows whose key cell is blank.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace GARRERIA.MainUI.Customize
{  
    public class ImportSecurities
    {
        /// <summary>
        /// Returns every row of the sheet at position sheetindex, counted in the order
        /// GetStrExcelSheetNames reports the sheets, with no filtering; the workbook is opened once
        /// for the names and again for the data.
        /// </summary>
        public static DataTable GetSheetData(string excelFile, int sheetindex)
        {
            string[] strsheet;
            strsheet = GetStrExcelSheetNames(excelFile);
           

            string connectionstring = string.Concat(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6966), excelFile, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7057));
            string selectcommand = string.Concat(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7140), strsheet[sheetindex], A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5567));
            System.Data.OleDb.OleDbConnection objConn = new System.Data.OleDb.OleDbConnection(connectionstring);
            objConn.Open();
            System.Data.OleDb.OleDbCommand objCmd = new System.Data.OleDb.OleDbCommand(selectcommand, objConn);
            DataSet myDataSet = new DataSet();
            System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter(objCmd);
            DataTable dt = new DataTable();

            // The connection is already open, so Fill leaves it open, which is why Close follows
            // explicitly.
            int count = myCommand.Fill(dt);
            objConn.Close();
            return dt;

        }
        /// <summary>
        /// Does the same read as the two-argument overload, then removes rows whose key cell is
        /// empty or only whitespace; pr_key holds column names of the filled table.
        /// </summary>
        public static DataTable GetSheetData(string excelFile, int sheetindex, string[] pr_key)
        {
            string[] strsheet;
            strsheet = GetStrExcelSheetNames(excelFile);


            string connectionstring = string.Concat(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6966), excelFile, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7057));
            string selectcommand = string.Concat(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7140), strsheet[sheetindex], A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5567));
            System.Data.OleDb.OleDbConnection objConn = new System.Data.OleDb.OleDbConnection(connectionstring);
            objConn.Open();
            System.Data.OleDb.OleDbCommand objCmd = new System.Data.OleDb.OleDbCommand(selectcommand, objConn);
            DataSet myDataSet = new DataSet();
            System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter(objCmd);
            DataTable dt = new DataTable();

            int count = myCommand.Fill(dt);
            objConn.Close();

            bool IsStop = false;

            // Walks the rows from last to first so that RemoveAt(i) never shifts a row not yet
            // visited; with rows 0 to 2, removing row 2 leaves rows 0 and 1 at their indexes.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                // Both branches break on the first pass, so pr_key[0] alone decides. A row whose
                // pr_key[0] cell is "  " is removed, and one holding "A" is kept. An empty pr_key
                // leaves IsStop false and keeps every row.
                for (int k = 0; k < pr_key.Length; k++)
                {
                    // A DBNull cell gives "" from ToString, so empty Excel cells count as blank
                    // here.
                    if (dt.Rows[i][pr_key[k]].ToString().Trim() !="")
                    {
                        IsStop = false;
                        break;
                    }
                    else
                    {
                        IsStop = true;
                        break;
                    }    

                }
                if (IsStop)
                {
                    dt.Rows.RemoveAt(i);
                }
                // Resetting after each row keeps one row's verdict from carrying into the next.
                IsStop = false;
            }            

            return dt;

        }
        /// <summary>
        /// Selects the columns given in ListColumn from the sheet named by sheetname, so no
        /// sheet-name lookup is needed, then applies the same blank-key row removal as the
        /// index-based overload.
        /// </summary>
        public static DataTable GetSheetData(string excelFile,string ListColumn, string sheetname, string[] pr_key)
        {
            

            string connectionstring = string.Concat(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6966), excelFile, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7057));
            // Only five of the six slots are filled; string.Concat treats the null sixth element
            // as empty. ListColumn and sheetname go into the SQL text unchanged.
            string[] Command = new string[6];
            Command[0] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7171);
            Command[1] = ListColumn;
            Command[2] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7186);
            Command[3] = sheetname;
            Command[4] = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(5567);

            string selectcommand = string.Concat(Command);
            System.Data.OleDb.OleDbConnection objConn = new System.Data.OleDb.OleDbConnection(connectionstring);
            objConn.Open();
            System.Data.OleDb.OleDbCommand objCmd = new System.Data.OleDb.OleDbCommand(selectcommand, objConn);
            DataSet myDataSet = new DataSet();
            System.Data.OleDb.OleDbDataAdapter myCommand = new System.Data.OleDb.OleDbDataAdapter(objCmd);
            DataTable dt = new DataTable();

            int count = myCommand.Fill(dt);
            objConn.Close();

            bool IsStop = false;

            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                for (int k = 0; k < pr_key.Length; k++)
                {
                    if (dt.Rows[i][pr_key[k]].ToString().Trim() != "")
                    {
                        IsStop = false;
                        break;
                    }
                    else
                    {
                        IsStop = true;
                        break;
                    }

                }
                if (IsStop)
                {
                    dt.Rows.RemoveAt(i);
                }
                IsStop = false;
            }

            return dt;

        }
        /// <summary>
        /// Opens the workbook and reads the table entries of its OLE DB schema into an array, one
        /// element per schema row, in the order the provider returns them. Any exception gives null
        /// instead of propagating.
        /// </summary>
        public static string[] GetStrExcelSheetNames(string excelFile)
        {
           
            OleDbConnection objConn = null;
            DataTable dt = null;
            try
            {
                string connString = string.Concat(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6966), excelFile, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7201));

                objConn = new OleDbConnection(connString);
                objConn.Open();
                dt = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
               
                if (dt == null)
                {
                    return null;
                }
                string[] ExcelSheets = new string[dt.Rows.Count];
                // Add the sheet name to the string array.
                int i = 0;
                foreach (DataRow row in dt.Rows)
                {
                  
                    // Copies each schema row's name column into the array; i tracks the position
                    // because foreach gives no index.
                    ExcelSheets[i] = row[A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7264)].ToString();
                    i += 1;
                }

                return ExcelSheets;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                // Clean up.
                if (objConn != null)
                {
                    // Runs on every exit, including both null returns; objConn is still null if
                    // building the connection string or the constructor threw.
                    objConn.Close();
                    objConn.Dispose();
                }
                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns the raw schema table of the workbook rather than the extracted names, or null
        /// when the schema is missing or any step throws.
        /// </summary>
        public static DataTable GetExcelSheetNames(string excelFile)
        {
            OleDbConnection objConn = null;
            DataTable dt = null;
            try
            {
                string connString = string.Concat(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(6966), excelFile, A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(7201));
                objConn = new OleDbConnection(connString);
                objConn.Open();
                dt = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                if (dt == null)
                {
                    return null;
                }
                String[] ExcelSheets = new String[dt.Rows.Count];
                return  dt;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                // Clean up.
                if (objConn != null)
                {
                    objConn.Close();
                    objConn.Dispose();
                }
                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }
    }
}

/*
 * Wraps one table of per-user key-device rows in the ObjectBase data model, keyed on user and
 * button code. The constructors optionally load rows first and then always register the field
 * list. LoadData, LoadEmptyData and LoadByUserName each clear the shared DataTable, refill the
 * DataSet table and point DataTable at it again. The static SendMailInfoActiveUser stands apart:
 * it reads user and mail-setting rows, renders a report from a stored template to HTML and sends
 * it with Functions.SendMailByServer. It reports every failure through its bool result and the msg
 * reference rather than by throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

namespace GARRERIA.Base.Security
{    public class Sec_User_KeyDevice : ObjectBase
    {
        /// <summary>
        /// Backs UserId; LoadData binds it as the query parameter only when Condittion equals
        /// PCC_63299, so it must be set before that call.
        /// </summary>
        private string userid = string.Empty;
        /// <summary>
        /// With isempty true no rows are loaded; LoadFields runs in both cases, and always after
        /// any loading.
        /// </summary>
        public Sec_User_KeyDevice(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Constants.PCC_111664)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Condittion is assigned before LoadData because LoadData reads it to pick between the
        /// filtered query and the user-parameter query.
        /// </summary>
        public Sec_User_KeyDevice(GARRERIAMain ftsmain, string condittion) : base(ftsmain, Constants.PCC_111664)
        {
            Condittion = condittion;
            LoadData();
            LoadFields();
        }

        public static string DESKTOP = Constants.PCC_328098;

        public string UserId
        {
            get { return userid; }
            set { userid = value; }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each entry registers one column with its DbType; the flag is true when the parsed
            // constant is nonzero, and int.Parse throws FormatException if the constant is not an
            // integer.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.UserID, DbType.String, int.Parse(Constants.PCC_63198) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.PaperSizeFull, DbType.String, int.Parse(Constants.PCC_63202) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.TOKEN1, DbType.String, int.Parse(Constants.PCC_63206) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.TOTP16, DbType.String, int.Parse(Constants.PCC_63210) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.USER_LOGIN_NAME, DbType.String, int.Parse(Constants.PCC_63214) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.USER_LOGIN_NAME2, DbType.String, int.Parse(Constants.PCC_63218) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.TOKEN_DATE, DbType.Date, int.Parse(Constants.PCC_63222) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.TOKEN_EXPIRED_DATE, DbType.Date, int.Parse(Constants.PCC_63226) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.TOKEN_NUMBER_OF_TIMES, DbType.Int32, int.Parse(Constants.PCC_63230) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.TOKEN_DAYS, DbType.Int32, int.Parse(Constants.PCC_63234) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.ButtonCode, DbType.String, int.Parse(Constants.PCC_63238) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.MAC, DbType.String, int.Parse(Constants.PCC_63242) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.KeyActive, DbType.String, int.Parse(Constants.PCC_63246) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.AliasName, DbType.String, int.Parse(Constants.PCC_63250) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.TimeoutInterval, DbType.Int32, int.Parse(Constants.PCC_63254) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.ActiveStatus, DbType.Int32, int.Parse(Constants.PCC_63258) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.NumberOfTimes, DbType.Int32, int.Parse(Constants.PCC_63262) != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Constants.InActiveDate, DbType.Date, int.Parse(Constants.PCC_63266) != 0));
            ExcludedFieldList = Constants.PCC_63270;
        }

        public override void LoadEmptyData()
        {
            // Fills the table's schema and any rows the fixed query returns, then sets the key
            // columns, which only exist once the DataSet is loaded.
            string sql = Constants.PCC_63293;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The key is composite, so Rows.Find needs both a UserID and a ButtonCode, and adding
            // a second row with the same pair raises a constraint error.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[Constants.UserID], DataTable.Columns[Constants.ButtonCode] };
            LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            base.LoadDataByID(idvalue);
        }

        public override void LoadData()
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string sql = string.Empty;
            // Any Condittion other than PCC_63299 is inserted directly into the SQL text, so it
            // must be a complete fragment that fits after the base query.
            if (Condittion != Constants.PCC_63299)
            {
                // In multi-organization mode, unless the user's organization ID equals PCC_63303,
                // the organization filter is appended after the condition to narrow the rows
                // further.
                if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != Constants.PCC_63303)
                {
                    sql = Constants.PCC_63304 + Condittion + Constants.PCC_63308 + GetOrganizationFilter();
                }
                else
                {
                    sql = Constants.PCC_63311 + Condittion;
                }
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                if (DataTable != null)
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                // The placeholder comes from BuildParameterName so its syntax matches the name
                // given to AddInParameter for the provider in use.
                sql = Constants.PCC_63337 + GARRERIAMain.BuildParameterName(Constants.UserID);
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, Constants.UserID, DbType.String, UserId);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            LoadOtherDm();
        }

        /// <summary>
        /// Takes the user ID as an argument instead of the UserId property; unlike LoadData it
        /// neither sets a primary key nor calls LoadOtherDm.
        /// </summary>
        public void LoadByUserName(string userId)
        {
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string sql = Constants.PCC_63343 + GARRERIAMain.BuildParameterName(Constants.UserID);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, Constants.UserID, DbType.String, userId);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }        
        /// <summary>
        /// Returns true only when the mail send succeeds; every early exit returns false, and msg
        /// is set only by exceptions or by SendMailByServer.
        /// </summary>
        public static bool SendMailInfoActiveUser(GARRERIAMain garreriaMain, string userid, string keydevice, ref string msg)
        {
            try
            {
                string sql = string.Empty;
                DbCommand cmd = null;
                sql = Constants.PCC_334903;
                cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(cmd, Constants.UserID, DbType.String, userid);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, Constants.PCC_20100);
                // Too few user rows ends the method before any mail settings are read.
                if (dt.Rows.Count < int.Parse(Constants.PCC_32979))
                {
                    return false;
                }
                string email = null;
                // Both values come from the row at the index parsed from PCC_32977, the same
                // constant later used as the stream seek offset.
                string fullname = dt.Rows[int.Parse(Constants.PCC_32977)][Constants.PCC_31556].ToString();
                string password = dt.Rows[int.Parse(Constants.PCC_32977)][Constants.PCC_334907].ToString();
                string cc = Constants.PCC_334911;
                sql = Constants.PCC_334915;
                cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                // The second lookup is keyed by the fullname just read, not by userid.
                garreriaMain.DbMain.AddInParameter(cmd, Constants.PCC_334919, DbType.String, fullname);
                DataTable dt1 = garreriaMain.DbMain.LoadDataTable(cmd, Constants.PCC_334923);
                if (dt1.Rows.Count < int.Parse(Constants.PCC_32983))
                {
                    return false;
                }
                // For each row, values that differ from PCC_119298 are prepended with the
                // PCC_334931 separator. With rows A then B, email becomes B, separator, A,
                // separator, because email starts null and C# concatenates null as an empty
                // string.
                foreach (DataRow dr in dt1.Rows)
                {
                    if (!dr[Constants.PCC_334927].ToString().Equals(Constants.PCC_119298))
                    {
                        password = dr[Constants.PCC_334927].ToString() + Constants.PCC_334931 + password;
                    }
                    if (!dr[Constants.PCC_334934].ToString().Equals(Constants.PCC_119298))
                    {
                        email = dr[Constants.PCC_334934].ToString() + Constants.PCC_334931 + email;
                    }
                    if (!dr[Constants.PCC_334937].ToString().Equals(Constants.PCC_119298))
                    {
                        cc = dr[Constants.PCC_334937].ToString() + Constants.PCC_334931 + cc;
                    }
                }

                sql = Constants.PCC_334941;
                cmd = garreriaMain.DbMain.GetSqlStringCommand(sql);
                // The scalar result is the template identifier; a null result returns false before
                // any report is built.
                object oTran = garreriaMain.DbMain.ExecuteScalar(cmd);
                string file = string.Empty;
                XtraReport ftsreport = null;
                if (oTran != null)
                {
                    file = Forms.FrmTranPrint.GetFile(garreriaMain, Convert.ToDecimal(oTran));
                    // The report receives the decrypted key-device value and the user ID, so
                    // keydevice must be in the form Functions.Decrypt accepts.
                    ftsreport = new Rpt_Info_LoginKey(garreriaMain, Constants.PCC_111664, file, int.Parse(Constants.PCC_32979), GARRERIA.Base.Utilities.Functions.Decrypt(keydevice), userid);
                }
                else
                {
                    return false;
                }

                string html = string.Empty;
                if (ftsreport != null)
                {
                    // ExportToHtml leaves the stream position at the end, so it is rewound before
                    // the reader can return the exported text.
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    try
                    {
                        ftsreport.ExportToHtml(ms, null);
                        // seek the beginnings of the stream
                        ms.Seek(int.Parse(Constants.PCC_32977), System.IO.SeekOrigin.Begin);
                        // create a StreamReader for easy access
                        System.IO.StreamReader reader = new System.IO.StreamReader(ms);
                        html = reader.ReadToEnd();
                    }
                    catch (GARRERIAException ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // The stream is closed on both the success and the exception path.
                        ms.Close();
                        ms.Flush();
                    }
                }

                string cont = string.Empty;

                // The UI language chooses which resource key and default text pair supplies the
                // mail subject or body text.
                if (garreriaMain.Language == Constants.PCC_103602)
                {
                    cont = garreriaMain.ResourceManager.GetLocalizedText(Constants.PCC_334948, Constants.PCC_335002);
                }
                else
                {
                    cont = garreriaMain.ResourceManager.GetLocalizedText(Constants.PCC_335107, Constants.PCC_335163);
                }

                // html may still be empty at this point if no report was created.
                if (Functions.SendMailByServer(garreriaMain, email, password, cc, null, html, string.Empty, cont, ref msg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (GARRERIAException ex)
            {
                // Both handlers turn the exception into msg plus false, so callers must check the
                // return value instead of catching.
                msg = ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }
    }
}

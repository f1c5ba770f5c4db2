/*
 * Reads and writes per-application configuration strings in the Sys_App_Config table, keyed by
 * APP_ID. UpdateConfig tries an UPDATE first and, when no row matched, inserts a new row whose
 * description and CHANNEL_CONFIG come from the in-memory defaults table that
 * App_Config_Default.Load builds. GetAppConfig reads one stored value back. Both methods encrypt
 * or decrypt through Functions unless iscrypt is false, so a value must be read with the same flag
 * it was written with. Sys_App_Config also acts as a data object: it declares its field list and
 * attaches the defaults table to its DataSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Security;
using System.Xml;

namespace GARRERIA.Base.Web
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Adds the pair only when the key is absent and returns the value passed in, not the
        /// stored one. So if "a" already maps to 1, TryAdd("a", 2) leaves 1 in place and returns 2.
        /// </summary>
        public static TValue TryAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary == null)
            {
                throw new ArgumentNullException(nameof(dictionary));
            }
            // A null value is rejected even when the key is new. For value-type TValue this check
            // can never be true.
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, value);
            }

            return value;
        }
    }
    public class Sys_App_Config : ObjectBase
    {
        public Sys_App_Config(GARRERIAMain ftsmain)
            : base(ftsmain, "Sys_App_Config")
        {
            // Data is loaded before the field list is declared.
            LoadData();
            LoadFields();
        }

        public Sys_App_Config(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Sys_App_Config")
        {
            // isempty true skips the database load and only declares the fields.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds, so no data is loaded here.
        /// </summary>
        public Sys_App_Config(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Sys_App_Config")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Sys_APP_CONFIG.APP_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Sys_APP_CONFIG.DESCRIPTION, DbType.String, false));
            // APP_CONFIG and CHANNEL_CONFIG are registered through FieldManager.Add with a default
            // argument ("" and "NULL"); the other fields are looked up with GetFieldInfo.
            FieldCollection.Add(GARRERIAMain.FieldManager.Add(this.TableName, Constants.Sys_APP_CONFIG.APP_CONFIG, DbType.String, false, ""));
            FieldCollection.Add(GARRERIAMain.FieldManager.Add(this.TableName, Constants.Sys_APP_CONFIG.CHANNEL_CONFIG, DbType.Xml, false, "NULL"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Sys_APP_CONFIG.LAST_MODIFIED_ON, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Constants.Sys_APP_CONFIG.LAST_MODIFIED_BY, DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // The name check keeps the defaults table from being added twice;
            // DataTableCollection.Add throws on a duplicate table name.
            if (DataSet.Tables.IndexOf("s_appconfig_default") < 0)
            {
                DataSet.Tables.Add(App_Config_Default.Load(GARRERIAMain));
            }
        }

        /// <summary>
        /// dtApp lets a caller reuse an already loaded defaults table across many calls; when it is
        /// null, the table is rebuilt on the insert path.
        /// </summary>
        public static void UpdateConfig(GARRERIAMain mGARRERIAMain, string app_id, string config, DataTable dtApp = null, bool iscrypt = true)
        {
            try
            {
                // The SQL text hardcodes @APP_CONFIG and @APP_ID, while the parameters are named
                // from the Constants values, so those constants must equal the names used here.
                string sSQL = @"update Sys_App_Config set " + Constants.Sys_APP_CONFIG.APP_CONFIG + " = @APP_CONFIG where " + Constants.Sys_APP_CONFIG.APP_ID + "=@APP_ID";
                DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                mGARRERIAMain.DbMain.AddInParameter(cmd, Constants.Sys_APP_CONFIG.APP_CONFIG, DbType.String, iscrypt ? Functions.Encrypt(config) : config);
                mGARRERIAMain.DbMain.AddInParameter(cmd, Constants.Sys_APP_CONFIG.APP_ID, DbType.String, app_id);
                int nRet = mGARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                // Zero affected rows means no row exists for app_id, so one is inserted. If app_id
                // is absent from the defaults too, description and CHANNEL_CONFIG are both
                // inserted as empty strings.
                if (nRet == 0)
                {
                    if (dtApp == null)
                        dtApp = App_Config_Default.Load(mGARRERIAMain);

                    // For "SIGN2_ID_UAT" this yields description "SIGN2_ID" and, on the next line,
                    // the SIGNATRE_2ID_UAT XML as CHANNEL_CONFIG.
                    string description = App_Config_Default.GetName(mGARRERIAMain, app_id, dtApp);
                    string key = App_Config_Default.GetColumn(mGARRERIAMain, app_id, dtApp);

                    sSQL = @"insert into Sys_App_Config(" + Constants.Sys_APP_CONFIG.APP_ID + "," + Constants.Sys_APP_CONFIG.DESCRIPTION + "," + Constants.Sys_APP_CONFIG.APP_CONFIG + "," + Constants.Sys_APP_CONFIG.CHANNEL_CONFIG + "," + Constants.Sys_APP_CONFIG.LAST_MODIFIED_BY + ")(select @APP_ID,@DESCRIPTION,@APP_CONFIG,@CHANNEL_CONFIG,@LAST_MODIFIED_BY)";
                    cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, Constants.Sys_APP_CONFIG.APP_ID, DbType.String, app_id);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, Constants.Sys_APP_CONFIG.DESCRIPTION, DbType.String, description);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, Constants.Sys_APP_CONFIG.APP_CONFIG, DbType.String, iscrypt ? Functions.Encrypt(config) : config);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, Constants.Sys_APP_CONFIG.CHANNEL_CONFIG, DbType.Xml, key);
                    // LAST_MODIFIED_ON is not in the column list, so the database supplies it or
                    // leaves it empty.
                    mGARRERIAMain.DbMain.AddInParameter(cmd, Constants.Sys_APP_CONFIG.LAST_MODIFIED_BY, DbType.String, mGARRERIAMain.UserInfo.UserID);
                    int nRetAf = mGARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The SQL is built from the text that BuildParameterName returns for APP_ID, appended
        /// directly after the column name.
        /// </summary>
        public static string GetAppConfig(GARRERIAMain mGARRERIAMain, string app_id, bool iscrypt = true)
        {
            string sSQL = String.Format(@"select " + Constants.Sys_APP_CONFIG.APP_CONFIG + @" from Sys_App_Config where " + Constants.Sys_APP_CONFIG.APP_ID + "{0}", mGARRERIAMain.BuildParameterName(Constants.Sys_APP_CONFIG.APP_ID));
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            mGARRERIAMain.DbMain.AddInParameter(cmd, Constants.Sys_APP_CONFIG.APP_ID, DbType.String, app_id);
            object appConfig = mGARRERIAMain.DbMain.ExecuteScalar(cmd);
            // ExecuteScalar returns null when no row matches; in that case an empty string comes
            // back without calling Decrypt.
            if (appConfig != null)
            {
                return iscrypt ? Functions.Decrypt(appConfig.ToString()) : appConfig.ToString();
            }
            return string.Empty;
        }
    }

    public class App_Config_Default
    {
        public App_Config_Default()
        {
        }

        /// <summary>
        /// These static strings are the default CHANNEL_CONFIG values, each a single XML values
        /// element. Load reads them on every call, so reassigning one changes every table built
        /// afterwards.
        /// </summary>
        public static string TOKEN_ZALO = @"<values attribute=""YOUR_ZALO_TOKEN"" cert_path="""" cert_password="""" cert_type=""""/>";
        public static string HSM_API_KEY = @"<values inputda=""java -jar /opt/esb-ws-2.2/InformationTechnology/HSM/signpdf-1.7.3.jar"" tempFilePath=""/opt/esb-ws-2.2/InformationTechnology/esb-ws/tempPdf/"" certificatePath=""/opt/esb-ws-2.2/InformationTechnology/HSM/client_2022.pfx"" certificatePassword=""YOUR_CERT_PASSWORD"" inputPw=""YOUR_HSM_PASSWORD"" stampMode=""frontback"" />";
        public static string FCM_SERVER_KEY = @"<values serverKey=""YOUR_FCM_SERVER_KEY"" senderId=""YOUR_SENDER_ID"" applicationId=""YOUR_APPLICATION_ID"" projectId=""YOUR_PROJECT_ID"" apiKey=""YOUR_API_KEY"" vapidKey=""YOUR_VAPID_KEY""/>";
        public static string SIGNATRE_2ID = @"<values inputda=""java -jar /ws_hsm_sign/doit.jar"" senderAddress=""https://apidev.2id.com.vn"" temLink=""/YOUR_TEMPLATE_KEY/tem-letter/download.pdf"" certFileName=""/ws_hsm_sign/cert/2022.p12"" temFileName=""/ws_hsm_sign/tem/tem.pdf"" tempDirString=""/ws_hsm_sign/temp"" feature_id=""1"" feature_code=""sign"" saveFileName="" ""/>";
        public static string SIGNATRE_2ID_UAT = @"<values feature_id=""1"" feature_code=""sign""/>";
        public static string COMPANY_SEAL = @"<values FILESEAL=""S31102022_VNPT_SMARTCA_TEAM_2023-07-31 16:39:06.644.png"" FILELOGO=""231009140648-1-logo.png"" ISSUER=""CN=SmartCA, O=VietNam Posts And Telecommunications Corporation - VNPT Corp, C=VN""/>";
        public static string COMPANY_CERT_ALIAS = @"<values CERTALIAS=""NORTHWIND_2023-10-30 1130_2"" ISSUER=""CN=SmartCA, O=VietNam Posts And Telecommunications Corporation - VNPT Corp, C=VN""/>";

        /// <summary>
        /// Returns the default CHANNEL_CONFIG for app_id, or an empty string when no row matches.
        /// </summary>
        public static string GetColumn(GARRERIAMain garreriaMain, string app_id, DataTable dt = null)
        {
            string key = string.Empty;
            if (dt == null)
                dt = Load(garreriaMain);

            // Rows.Find needs a primary key. A caller-supplied table built without Load's primary
            // key makes this throw.
            DataRow dr = dt.Rows.Find(app_id);
            if (dr != null)
            {
                key = dr["CHANNEL_CONFIG"].ToString();
            }
            return key;
        }

        /// <summary>
        /// Returns the default description, or an empty string when there is no match. COMPANY_SEAL
        /// and COMPANY_CERT_ALIAS also give an empty string because their description is blank.
        /// </summary>
        public static string GetName(GARRERIAMain garreriaMain, string app_id, DataTable dt = null)
        {
            string key = string.Empty;
            if (dt == null)
                dt = Load(garreriaMain);
            DataRow dr = dt.Rows.Find(app_id);
            if (dr != null)
            {
                key = dr["DESCRIPTION"].ToString();
            }
            return key;
        }

        public static DataTable Load(GARRERIAMain garreRiaMain)
        {
            // A fresh table of seven rows is built on each call, so callers may change their copy
            // without affecting others.
            DataTable s_appconfig_default = new DataTable();
            s_appconfig_default.TableName = "s_appconfig_default";
            DataColumn _app_id = s_appconfig_default.Columns.Add("APP_ID", typeof(string));
            DataColumn _description = s_appconfig_default.Columns.Add("DESCRIPTION", typeof(string));
            DataColumn _key = s_appconfig_default.Columns.Add("CHANNEL_CONFIG", typeof(string));


            DataRow _dr = s_appconfig_default.Rows.Add(new object[] { "COMMON_VALUES", "COMMON_VALUES", TOKEN_ZALO });
            DataRow _drhsm = s_appconfig_default.Rows.Add(new object[] { "APKSIGNPLUS", "APKSIGNPLUS", HSM_API_KEY });
            DataRow _drfcm = s_appconfig_default.Rows.Add(new object[] { "FIREBASE_CLOUD_MESSAGING", "FIREBASE_CLOUD_MESSAGING", FCM_SERVER_KEY });
            DataRow _draf3 = s_appconfig_default.Rows.Add(new object[] { "SIGN2_ID", "SIGN2_ID", SIGNATRE_2ID });
            // The APP_ID differs from the row above, but the description is shared, so GetName
            // cannot tell the two apart.
            DataRow _drsignat = s_appconfig_default.Rows.Add(new object[] { "SIGN2_ID_UAT", "SIGN2_ID", SIGNATRE_2ID_UAT });
            DataRow _drseal = s_appconfig_default.Rows.Add(new object[] { "COMPANY_SEAL", "", COMPANY_SEAL });
            DataRow _drseac2 = s_appconfig_default.Rows.Add(new object[] { "COMPANY_CERT_ALIAS", "", COMPANY_CERT_ALIAS });

            // AcceptChanges marks the seeded rows Unchanged, so they do not show up as pending
            // inserts if the table is joined to a DataSet.
            s_appconfig_default.AcceptChanges();
            // The key is set after the rows are added; a duplicate APP_ID above would make this
            // assignment throw.
            s_appconfig_default.PrimaryKey = new DataColumn[] { s_appconfig_default.Columns["APP_ID"] };
            return s_appconfig_default;
        }
    }
}

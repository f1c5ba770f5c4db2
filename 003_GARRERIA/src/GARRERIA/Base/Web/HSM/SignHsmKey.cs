/*
 * Holds the credentials and endpoint settings for signing with an HSM key, or just a certificate
 * alias. The main constructor sets starting values based on whether an employee id was given, then
 * calls LoadData. LoadData queries a manager or user table by employee code and overwrites each
 * field whose column exists in the first matching row. The second constructor only records an
 * alias and sign type and loads nothing. Callers read the results through read-only properties.
 */
using System.Data;
using System.Data.Common;
using System.Security.Cryptography;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Web.HSM
{
    public class SignHsmKey
    {

        #region fields
        private GARRERIAMain ftsmain = null;
        private bool is_manager;
        private string strEmployee_id;
        private string strAccessKey;
        private string strSecretkey;
        private string strRegion;
        private string strService;
        private string strHost;
        private string strEndPointURI;
        private string strAlias_2ID;
        private string strSignType;
        #endregion

        #region constructor
        /// <summary>
        /// With a non-empty employee id every field starts empty, so only values found in the
        /// database will be set. With a null or empty id, fixed default values are used for the
        /// access key, secret, region, service and host. The endpoint and alias start empty in both
        /// cases. LoadData runs in both cases, querying with that same id.
        /// </summary>
        public SignHsmKey(GARRERIAMain ftsmain, string employee_id, bool is_manager = true, string type = "SIGN_HSM")
        {
            this.ftsmain = ftsmain;
            this.is_manager = is_manager;
            this.strEmployee_id = employee_id;
            this.strSignType = type;
            if (!string.IsNullOrEmpty(this.strEmployee_id))
            {
                this.strAccessKey = string.Empty;
                this.strSecretkey = string.Empty;
                this.strRegion = string.Empty;
                this.strService = string.Empty;
                this.strHost = string.Empty;
                this.strEndPointURI = string.Empty;
                this.strAlias_2ID = string.Empty;
            }
            else
            {
                this.strAccessKey = "<HSM_ACCESS_KEY>";
                this.strSecretkey = "<HSM_SECRET_KEY>";
                this.strRegion = "<HSM_REGION>";
                this.strService = "<HSM_SERVICE>";
                this.strHost = "<HSM_HOST>";
                this.strEndPointURI = string.Empty;
                this.strAlias_2ID = string.Empty;
            }
            this.LoadData();
        }

        /// <summary>
        /// Only the sign type and alias are stored, so every credential property and EmployeeId
        /// stays null. No database lookup happens.
        /// </summary>
        public SignHsmKey(string certalias_2id, string type = "SIGN_2ID")
        {
            this.strSignType = type;
            this.strAlias_2ID = certalias_2id;
        }
        #endregion

        #region instance properties
        public string EmployeeId => strEmployee_id;
        public string AccessKey => strAccessKey;

        public string Secretkey => strSecretkey;

        public string Region => strRegion;

        public string Service => strService;

        public string Host => strHost;

        public string EndPointURI => strEndPointURI;

        public string Cert_Alias_2ID => strAlias_2ID;

        public string SignType => strSignType;
        #endregion

        #region methods
        /// <summary>
        /// is_manager selects the table: true (the constructor default) reads the manager table,
        /// false reads the user table.
        /// </summary>
        public void LoadData()
        {
            DataRow row = null;
            string tableSecretKey = string.Empty;
            if (this.is_manager)
                tableSecretKey = "th_signature_secret_key_manager_001";
            else
                tableSecretKey = "th_signature_secret_key_user_001";

            // Only the employee id is a bound parameter. The table name is one of the two fixed
            // strings above, so it never comes from caller input.
            var sql = string.Concat("SELECT * FROM ", tableSecretKey, " WHERE emp_cod = @employee_id");
            var cmd = this.ftsmain.DbMain.GetSqlStringCommand(sql);

            this.ftsmain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, this.strEmployee_id);

            var dt = this.ftsmain.DbMain.LoadDataTable(cmd, "HSM.user");

            // Only the first row is used even if the employee code matches several. With no match,
            // the fields keep the values set in the constructor.
            if (dt.Rows.Count > 0)
            {
                row = dt.Rows[0];
            }

            if (row != null)
            {
                try
                {
                    // Each column is checked before it is read. A table missing a column leaves
                    // that field unchanged instead of throwing.
                    if (row.Table.Columns.Contains("access_key"))
                    {
                        this.strAccessKey = row["access_key"].ToString();
                    }

                    if (row.Table.Columns.Contains("secret_access_key"))
                    {
                        // The secret is stored encrypted in the table and passes through
                        // Functions.Decrypt before being kept in memory.
                        this.strSecretkey = Functions.Decrypt(row["secret_access_key"].ToString());
                    }

                    if (row.Table.Columns.Contains("region"))
                    {
                        this.strRegion = row["region"].ToString();
                    }

                    if (row.Table.Columns.Contains("service"))
                    {
                        this.strService = row["service"].ToString();
                    }

                    if (row.Table.Columns.Contains("host"))
                    {
                        this.strHost = row["host"].ToString();
                    }

                    if (row.Table.Columns.Contains("end_point_uri"))
                    {
                        this.strEndPointURI = row["end_point_uri"].ToString();
                    }

                    if (row.Table.Columns.Contains("alias_2ID"))
                    {
                        this.strAlias_2ID = row["alias_2ID"].ToString();
                    }
                }
                catch(System.Exception ex)
                {

                }
            }
        }
        #endregion
    }
}

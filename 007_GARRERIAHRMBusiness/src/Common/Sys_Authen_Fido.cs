/*
 * Reads and updates rows of the Sys_Authen_Fido table, which holds a FIDO credential per row
 * (credential id, public key, signature count) together with the owning user and device details.
 * LoadFields declares the column metadata. LoadData, LoadEmptyData and GetAthenFidoByKey fill the
 * inherited DataSet under TableName, clearing the current DataTable first and then pointing
 * DataTable at the reloaded table. The remaining methods work outside that DataSet: one stamps
 * last use and verification flags for a user, and two return standalone DataTables looked up by
 * MAC address or rp_id. Set the public USER_ID field before calling LoadData to limit that load to
 * one user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.HRMBusiness.Common;

#region HRESS
namespace GARRERIA.HRMBusiness.Common
{
    public class Sys_Authen_Fido : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Loads field metadata, then every row. USER_ID is still empty at this point, so LoadData
        /// adds no user filter here.
        /// </summary>
        public Sys_Authen_Fido(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        : base(ftsmain, "Sys_Authen_Fido")
        {
            this.LoadFields();
            this.LoadData();
        }
        //kieu mac dinh
        public Sys_Authen_Fido(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Sys_Authen_Fido", NoDanhmuc)
        {
            // Passing isEmpty as true skips the row load. NoDanhmuc goes to the base class and is
            // later read by LoadOtherDm.
            if (!isEmpty)
            {
                this.LoadData();
            }
            LoadFields();
        }

        #region FIELDS
        /// <summary>
        /// Filter read by LoadData. Null or empty means all rows are loaded.
        /// </summary>
        public string USER_ID = string.Empty;

        #endregion FIELDS

        #region LOAD/UPDATE
        /// <summary>
        /// Rebuilds the column list from scratch on each call. Only KEY_PR and USER_ID are
        /// registered with the flag set to true.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "KEY_PR", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIDO_USERID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FULL_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISPLAY_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMAIL_LOGIN", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREDENTIAL_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PUBLIC_KEY", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FORMATTED_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SIGNATURE_COUNT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLIENT_DATA_JSON_OBJ", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARKS", DbType.String, false));
            this.ExcludedFieldList = ",USER_ID,";
        }
        /// <summary>
        /// Column list used only by LoadEmptyData. LoadData and GetAthenFidoByKey repeat the same
        /// text inline, so any column change must be made in all three places.
        /// </summary>
        private string GetSqlStringDataSet()
        {
            return @" select ss.KEY_PR,ss.USER_ID," +
                     @" ss.FIDO_USERID, ss.FULL_NAME, ss.DEPARTMENT, ss.POSITION_ID, ss.CREDENTIAL_ID,ss.PUBLIC_KEY,ss.FORMATTED_ID,ss.SIGNATURE_COUNT," +
                     @" ss.CLIENT_DATA_JSON_OBJ,ss.REMARKS,ss.CREATED_DATE,ss.CREATED_BY,ss.MODIFIED_DATE,ss.MODIFIED_BY," +
                     @" ss.ACCOUNT_NAME, ss.DISPLAY_NAME, ss.EMAIL_LOGIN," +
                     @" ss.VERIFIED, ss.USER_VERIFIED, ss.TYPE, ss.CREDENTIAL_INDEX, ss.ATTESTATION_FMT, ss.STATE, ss.STATE_DATE," +
                     @" ss.EXPIRED_DATE, ss.ORGANIZATION, ss.ORG_ID," +
                     @" ss.OS_TYPE, ss.OS_VERSION, ss.DEVICE_TYPE, ss.DEVICE_TYPE_MODEL, ss.IMEIID, ss.ONESIGNALID, ss.ACTIVE, " +
                     @" ss.DEVICE_VERIFIED, ss.DEVICE_USER_VERIFIED, ss.MAC_ADDRESS, ss.LAST_USED, ss.RP_ID, ss.ORIGIN" +
                    @" from Sys_Authen_Fido ss (nolock) ";
        }
        public override void LoadEmptyData()
        {
            string sSql = this.GetSqlStringDataSet();
            // WHERE 1=0 matches no row, so the load brings back the table's columns with no data.
            // That gives an empty table with the full schema, ready for new rows.
            sSql = GARRERIA.Base.Classes.CommonFuncs.Merge(sSql, " WHERE 1=0");
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // Drops rows held from an earlier load before the same table is refilled. The null
            // check covers the first load, when no table has been bound yet.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Loads the row whose KEY_PR equals the given Guid, so there is at most one row if KEY_PR
        /// is unique. When nothing matches, DataTable ends up with no rows.
        /// </summary>
        public void GetAthenFidoByKey(Guid KeyPr)
        {
            string sSql = @"select ss.KEY_PR,ss.USER_ID," +
                    @" ss.FIDO_USERID, ss.FULL_NAME, ss.DEPARTMENT, ss.POSITION_ID, ss.CREDENTIAL_ID,ss.PUBLIC_KEY,ss.FORMATTED_ID,ss.SIGNATURE_COUNT," +
                    @" ss.CLIENT_DATA_JSON_OBJ,ss.REMARKS,ss.CREATED_DATE,ss.CREATED_BY,ss.MODIFIED_DATE,ss.MODIFIED_BY," +
                    @" ss.ACCOUNT_NAME, ss.DISPLAY_NAME, ss.EMAIL_LOGIN," +
                    @" ss.VERIFIED, ss.USER_VERIFIED, ss.TYPE, ss.CREDENTIAL_INDEX, ss.ATTESTATION_FMT, ss.STATE, ss.STATE_DATE," +
                    @" ss.EXPIRED_DATE, ss.ORGANIZATION, ss.ORG_ID," +
                    @" ss.OS_TYPE, ss.OS_VERSION, ss.DEVICE_TYPE, ss.DEVICE_TYPE_MODEL, ss.IMEIID, ss.ONESIGNALID, ss.ACTIVE, " +
                    @" ss.DEVICE_VERIFIED, ss.DEVICE_USER_VERIFIED, ss.MAC_ADDRESS, ss.LAST_USED, ss.RP_ID, ss.ORIGIN" +
                   @" from Sys_Authen_Fido ss (nolock)  where KEY_PR= @KEY_PR ";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "KEY_PR", DbType.Guid, KeyPr);
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Despite the name, this reads nothing. It sets LAST_USED to the database server's current
        /// time and sets VERIFIED and USER_VERIFIED to '1' on every row with that USER_ID, so a
        /// user with several credentials has all of them stamped. The DataSet is not touched.
        /// </summary>
        public void GetAthenFido(string UserID)
        {
            string sSql = @"UPDATE Sys_Authen_Fido SET LAST_USED = GETDATE() ,VERIFIED = '1',USER_VERIFIED = '1' where USER_ID= @USER_ID ";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "USER_ID", DbType.String, UserID);
            int k = this.GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
        }
        /// <summary>
        /// Returns every column of the rows registered with this MAC address as a separate
        /// DataTable, leaving this.DataTable unchanged. An empty result means no row uses that
        /// address.
        /// </summary>
        public DataTable CheckMacAddress(string MAC_ADDRESS)
        {
            string sSql = @"SELECT * FROM Sys_Authen_Fido where MAC_ADDRESS= @MAC_ADDRESS ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "MAC_ADDRESS", DbType.String, MAC_ADDRESS);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Sys_Authen_Fido");
        }
        /// <summary>
        /// When NoDanhmuc is false, loads the Sys_User table into the same DataSet. The IndexOf
        /// check makes sure it is loaded only once, however often this runs.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("Sys_User") < 0)
                    this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Sys_User", "Sys_User*Load");
            }
        }

        /// <summary>
        /// Uses the same columns as GetSqlStringDataSet. The query is ordered by CREATED_DATE
        /// descending, so the newest credentials come first.
        /// </summary>
        public override void LoadData()
        {
            string sSql = @"select ss.KEY_PR,ss.USER_ID," +
                    @" ss.FIDO_USERID, ss.FULL_NAME, ss.DEPARTMENT, ss.POSITION_ID, ss.CREDENTIAL_ID,ss.PUBLIC_KEY,ss.FORMATTED_ID,ss.SIGNATURE_COUNT," +
                    @" ss.CLIENT_DATA_JSON_OBJ,ss.REMARKS,ss.CREATED_DATE,ss.CREATED_BY,ss.MODIFIED_DATE,ss.MODIFIED_BY," +
                    @" ss.ACCOUNT_NAME, ss.DISPLAY_NAME, ss.EMAIL_LOGIN," +
                    @" ss.VERIFIED, ss.USER_VERIFIED, ss.TYPE, ss.CREDENTIAL_INDEX, ss.ATTESTATION_FMT, ss.STATE, ss.STATE_DATE," +
                    @" ss.EXPIRED_DATE, ss.ORGANIZATION, ss.ORG_ID," +
                    @" ss.OS_TYPE, ss.OS_VERSION, ss.DEVICE_TYPE, ss.DEVICE_TYPE_MODEL, ss.IMEIID, ss.ONESIGNALID, ss.ACTIVE, " +
                    @" ss.DEVICE_VERIFIED, ss.DEVICE_USER_VERIFIED, ss.MAC_ADDRESS, ss.LAST_USED, ss.RP_ID, ss.ORIGIN" +
                   @" from Sys_Authen_Fido ss (nolock) ";
            sSql = GARRERIA.Base.Classes.CommonFuncs.Merge(sSql, "ORDER BY ss.CREATED_DATE DESC");
            // This test is repeated below because the WHERE clause and its @USER_ID parameter must
            // be added together. Adding one without the other would leave the command with an
            // unmatched parameter.
            if (!string.IsNullOrEmpty(USER_ID))
            {
                sSql = GARRERIA.Base.Classes.CommonFuncs.Merge(sSql, " WHERE ss.USER_ID= @USER_ID ");
            }
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            if (!string.IsNullOrEmpty(USER_ID))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "USER_ID", DbType.String, USER_ID);
            }
            // Same refill order as the other loaders: clear the old rows, load into the DataSet,
            // then rebind DataTable to the table named by TableName.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Lấy danh sách credentialids của người dùng khi gửi yêu cầu xác thực 
        /// </summary>
        /// <param name="device_id">ID của thiết bị tạo yêu cầu</param>
        public DataTable GetAllCredentialIdsOfRp(string device_id)
        {
            // Returns only the credential_id column, and only for rows whose active value is '1'.
            // The device_id argument is bound to the rp_id column, so a row matches when its RP_ID
            // equals the value passed in. The result is a standalone table, with one row per
            // matching credential.
            string sSql = @"SELECT credential_id FROM Sys_Authen_Fido WHERE active = '1' AND rp_id = @rp_id";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "rp_id", DbType.String, device_id);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Sys_Authen_Fido");
        }


        #endregion LOAD/UPDATE
    }
}

#endregion HRESS

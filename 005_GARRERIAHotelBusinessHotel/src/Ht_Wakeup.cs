/*
 * Maps the HT_WAKEUP table, loading each row with its guest's first and last name from DM_GUEST,
 * and keeps the DM_GUEST, DM_ROOM and DM_ORGANIZATION lookup tables in the same DataSet. One
 * constructor takes a folio key and uses ReLoadGuest to narrow DM_GUEST to that folio's guests.
 * The static IsWakeup asks the database whether a folio has a wakeup dated today with status New.
 * New rows start with status New and the current hour and minute.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using GARRERIA.Base.Security;
using System.Data.Common;
using GARRERIA.ShareBusiness.Hotel;
namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Wakeup : ObjectBase
    {
	    /// <summary>
	    /// Folio key read by ReLoadGuest. Only the folio constructor sets it; otherwise it stays
	    /// null.
	    /// </summary>
	    private object mPr_Key_Folio;
	
        public Ht_Wakeup(GARRERIAMain ftsmain) : base(ftsmain, "HT_WAKEUP")
        {
            this.IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }
        public Ht_Wakeup(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HT_WAKEUP")
        {
            this.IsOrganizationFilter = true;
            if (!isempty) LoadData();
            LoadFields();
        }
	
	    /// <summary>
	    /// Order matters here. LoadData, through LoadOtherDm, may first fill DM_GUEST with every
	    /// guest. The key is then stored before ReLoadGuest reads it and replaces DM_GUEST with
	    /// this folio's guests only.
	    /// </summary>
	    public Ht_Wakeup(GARRERIAMain ftsmain, bool isempty, object pr_key_folio) : base(ftsmain, "HT_WAKEUP")
        {
            this.IsOrganizationFilter = true;
            if (!isempty) LoadData();
            this.mPr_Key_Folio = pr_key_folio;
            ReLoadGuest();
            LoadFields();
        }
	
        public Ht_Wakeup(GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "HT_WAKEUP")
        {
            this.IsOrganizationFilter = true;
            LoadFields();
        }
	
	    private void  ReLoadGuest()
        {
            // Existing DM_GUEST rows are cleared so that only the rows read below remain.
            if (this.DataSet.Tables.IndexOf("DM_GUEST") >= 0) this.DataSet.Tables["DM_GUEST"].Clear();
            // The RIGHT OUTER JOINs keep the folio row itself, so a folio with no linked guests
            // still returns one row whose guest columns are all null.
            string strCommandText = "select DM_GUEST.GUEST_ID,DM_GUEST.GUEST_LAST_NAME,DM_GUEST.GUEST_FIRST_NAME,DM_GUEST.GUEST_TITLE from DM_GUEST RIGHT OUTER JOIN HT_FOLIO_GUEST ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID RIGHT OUTER JOIN HT_FOLIO ON HT_FOLIO_GUEST.FR_KEY = HT_FOLIO.PR_KEY " +
                                    "where HT_FOLIO.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY_FOLIO");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_FOLIO", System.Data.DbType.Guid, mPr_Key_Folio);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "DM_GUEST");
        }
	
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_ID", System.Data.DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_FIRST_NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_LAST_NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAKEUP_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAKEUP_HOUR", System.Data.DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAKEUP_MINUTE", System.Data.DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAKEUP_TIME", System.Data.DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAKEUP_NOTE", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAKEUP_STATUS", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));

            ExcludedFieldList = "GUEST_FIRST_NAME,GUEST_LAST_NAME";
        }

        public override void LoadOtherDm()
        {
            // DM_GUEST is loaded only if absent, so a table already narrowed by ReLoadGuest is
            // left alone; this read takes every guest (1=1).
            if (this.DataSet.Tables.IndexOf("DM_GUEST") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_GUEST", "GUEST_ID,GUEST_LAST_NAME,GUEST_FIRST_NAME,GUEST_TITLE", "1=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_ROOM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "ACTIVE=1");
            }

            // DM_ORGANIZATION is read with 1=1 here, while RefreshDm reads it with ACTIVE=1.
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
        }

        public override void LoadData()
        {
            // The INNER JOIN leaves out wakeups whose GUEST_ID has no DM_GUEST row.
            string strCommandText = "SELECT HT_WAKEUP.*,DM_GUEST.GUEST_FIRST_NAME,DM_GUEST.GUEST_LAST_NAME FROM HT_WAKEUP INNER JOIN DM_GUEST ON HT_WAKEUP.GUEST_ID = DM_GUEST.GUEST_ID ";
            // A non-empty FieldList replaces the whole query with a plain select of those fields
            // from the table, without the guest names.
            if (this.FieldList.Length > 0)
                strCommandText = "select " + this.FieldList + " from " + this.TableNameOrig;
            // With a condition, the organization filter is added only when IsOrganizationFilter is
            // set. With no condition, it is added in every case.
            if (this.Condittion.Length > 0)
            {
                if (this.IsOrganizationFilter)
                    strCommandText = strCommandText + " where " + this.Condittion + " and " + this.GetOrganizationFilter();
                else
                    strCommandText = strCommandText + " where " + this.Condittion;
            }
            else
                strCommandText = strCommandText + " where " + this.GetOrganizationFilter();
            if (this.IdField.Length > 0)
                strCommandText = strCommandText + " order by " + this.IdField;
            // Existing rows are cleared first so a reload does not keep rows from an earlier read.
            if (this.DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText), this.DataSet, this.TableName);
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 returns no rows but gives the table its joined columns, and DataTable is
            // then pointed at the table just filled.
            string strCommandText = "SELECT HT_WAKEUP.*,DM_GUEST.GUEST_FIRST_NAME,DM_GUEST.GUEST_LAST_NAME FROM HT_WAKEUP INNER JOIN DM_GUEST ON HT_WAKEUP.GUEST_ID = DM_GUEST.GUEST_ID WHERE 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
	
	    public override void RefreshDm()
        {
            // Reloads all three lookup tables whether or not they are present. DM_GUEST is read
            // here with 1=1, not limited to one folio.
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"DM_GUEST", "GUEST_ID,GUEST_LAST_NAME,GUEST_FIRST_NAME,GUEST_TITLE", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }
    
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.HT_WAKEUP;
        }
	
	    public static bool IsWakeup(GARRERIAMain ftsmain, object pr_key_folio)
        {
            // The WHERE conditions on HT_WAKEUP columns drop the rows that the outer joins padded
            // with nulls. A row is found only when a guest linked to the folio has a wakeup dated
            // today whose status text comes from MessageStatus.New. TOP 1 is enough because only
            // existence matters.
            string strCommandText = "SELECT TOP 1 HT_FOLIO.PR_KEY FROM  HT_WAKEUP RIGHT OUTER JOIN DM_GUEST ON HT_WAKEUP.GUEST_ID = DM_GUEST.GUEST_ID RIGHT OUTER JOIN HT_FOLIO LEFT OUTER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID " +
                                     "WHERE HT_FOLIO.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY_FOLIO") + " AND HT_WAKEUP.WAKEUP_DATE = " + ftsmain.BuildParameterName("WAKEUP_DATE") + " AND HT_WAKEUP.WAKEUP_STATUS = '" + HotelEnum.MessageStatus.New.ToString() + "'";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strCommandText);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY_FOLIO", System.Data.DbType.Guid, pr_key_folio);
            // Today is the local date from DateTime.Today, with no time part.
            ftsmain.DbMain.AddInParameter(cmd, "WAKEUP_DATE", System.Data.DbType.Date, System.DateTime.Today);
            object folioKey = ftsmain.DbMain.ExecuteScalar(cmd);
            // ExecuteScalar gives null when no row matches and DBNull for a null value, and both
            // count as no wakeup.
            if (folioKey != null && folioKey != System.DBNull.Value)
                return true;
            else
                return false;
        }
		public override DataRow AddNew() {
			DataRow dr = base.AddNew();
			dr["WAKEUP_STATUS"] = HotelEnum.WakeupStatus.New.ToString();
            // Hour and minute default to the local clock padded to two digits, so 14:07 gives "14"
            // and "07"; EndEdit then commits the defaults.
            dr["WAKEUP_HOUR"] = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
            dr["WAKEUP_MINUTE"] = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
			dr.EndEdit();
			return dr;
		}
	}
}

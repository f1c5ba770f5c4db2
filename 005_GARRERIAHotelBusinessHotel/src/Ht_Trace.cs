/*
 * Maps the HT_TRACE table, loads it under an organization filter, and keeps the DM_ORGANIZATION
 * and DM_PR_DETAIL lookup tables beside it in the same DataSet. New rows start with status New and
 * the current hour and minute.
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
	public class Ht_Trace : ObjectBase
	{
		/// <summary>
		/// Reads the rows before declaring fields. The isempty overload can skip the read, and the
		/// DataSet overload reads nothing and works on the caller's DataSet.
		/// </summary>
		public Ht_Trace(GARRERIAMain ftsmain):base(ftsmain, "HT_TRACE")
		{
            this.IsOrganizationFilter = true;
			LoadData();
            LoadFields();
		}

        public Ht_Trace(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_TRACE")
        {
            this.IsOrganizationFilter = true;
            if (!isempty) LoadData();
            LoadFields();
        }

        public Ht_Trace(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "HT_TRACE")
        {
            this.IsOrganizationFilter = true;
            LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRACE_DATE", System.Data.DbType.Date, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRACE_HOUR", System.Data.DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRACE_MINUTE", System.Data.DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRACE_DESCRIPTION", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESOLVED_PERSON", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESOLVED_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESOLVED_HOUR", System.Data.DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RESOLVED_MINUTE", System.Data.DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRACE_STATUS", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
        }

        /// <summary>
        /// Each lookup table is loaded only when it is not yet in the DataSet, so objects sharing a
        /// DataSet load it once; only rows with ACTIVE=1 are read.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_TYPE_ID,PR_DETAIL_CLASS_ID", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads both lookup tables even when they already exist, using
        /// the same columns and the ACTIVE=1 filter.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PR_DETAIL_TYPE_ID,PR_DETAIL_CLASS_ID", "ACTIVE=1");
        }

        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.HT_TRACE;
        }

        public override System.Data.DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // The status is stored as text, taken from ToString of the New member.
            dr["TRACE_STATUS"] = HotelEnum.TraceStatus.New.ToString();
            // Hour and minute come from the local clock and are padded to two digits, so at 9:05
            // these become "09" and "05".
            dr["TRACE_HOUR"] = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');
            dr["TRACE_MINUTE"] = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
            // EndEdit commits the defaults to the row before it is returned.
            dr.EndEdit();
            return dr;
        }
    }
}

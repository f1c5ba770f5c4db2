/*
 * Wraps the HR_REQUEST_REASON table as an ObjectBase data object. Each constructor first computes
 * an organization filter, then either loads data or takes an existing DataSet, and finally builds
 * the field list. RefreshDm uses the stored filter to pull matching Sys_Dept rows into the same
 * DataSet, so the filter has to be set before any refresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Hr_Request_Reason : ObjectBase
    {
        /// <summary>
        /// Holds SQL text that RefreshDm appends directly after "IN". When it is empty, RefreshDm
        /// queries nothing.
        /// </summary>
        public string mOrganizationFilter = string.Empty;
        
        public Dm_Hr_Request_Reason(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_REQUEST_REASON")
        {
            // Every constructor sets the filter first, so the field only stays empty if
            // GetOrganizationFilter returns an empty string.
            mOrganizationFilter = GetOrganizationFilter();
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, LoadData is skipped but the field list is still built, giving an
        /// object with its fields defined and no data loaded here.
        /// </summary>
        public Dm_Hr_Request_Reason(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_REQUEST_REASON")
        {
            mOrganizationFilter = GetOrganizationFilter();
            if (isempty == false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller, so LoadData is never called in this
        /// constructor.
        /// </summary>
        public Dm_Hr_Request_Reason(GARRERIAMain ftsmain,DataSet ds)
            : base(ftsmain, ds, "HR_REQUEST_REASON")
        {
            mOrganizationFilter = GetOrganizationFilter();
            this.LoadFields();
        }

        /// <summary>
        /// Like the previous constructor, but it also passes a separate table name to the base
        /// constructor alongside HR_REQUEST_REASON.
        /// </summary>
        public Dm_Hr_Request_Reason(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "HR_REQUEST_REASON")
        {
            mOrganizationFilter = GetOrganizationFilter();
            this.LoadFields();
        }

        /// <summary>
        /// Replaces the field list on every call. The six code columns pass true as the last
        /// argument and the remaining five pass false.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BRANCHCODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATIONCODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BUSINESSCODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUESTREASONCODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUESTCATEGORYCODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUESTTYPECODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NSTATE", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CLIENTID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERVERID", DbType.Int32, false));
            // Only CLIENTID is named in ExcludedFieldList, although it is still added to
            // FieldCollection above.
            this.ExcludedFieldList = "CLIENTID";
        }
        
        public override void RefreshDm()
        {
            // With an empty filter nothing is queried. Otherwise, Sys_Dept rows whose BRANCHCODE
            // matches the filter are loaded into this object's DataSet, with DEPARTMENTCODE passed
            // as the column argument.
            if (mOrganizationFilter != string.Empty)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Sys_Dept", "DEPARTMENTCODE", "SELECT BRANCHCODE, DEPARTMENTCODE FROM Sys_Dept WHERE BRANCHCODE IN " + mOrganizationFilter);
            }
        }

        public override void SetRole()
        {

        }
    }

}

/*
 * Loads rows of the as_assets_catalog_daily table into the inherited DataSet, first registering
 * its six typed fields and then building and running a select statement. LoadData picks the
 * columns from FieldList and builds a where clause. That clause joins the caller's condition with
 * either the organization filter or two predicates drawn from the current user's organization and
 * user ID. It can also narrow the rows to one child_id and then load the employee lookup table
 * through LoadOtherDm. Both constructors run LoadFields before any LoadData call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Assets_Catalog_Daily : ObjectBase
    {
        /// <summary>
        /// Asset number used to filter on child_id, where an empty value adds no filter. The
        /// one-argument constructor loads data before a caller can set this, so a filtered load
        /// needs the isempty constructor or a later LoadData call.
        /// </summary>
        public string assets_no = string.Empty;
        public As_Assets_Catalog_Daily(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, @"as_assets_catalog_daily")
        {
            this.LoadFields();
            this.LoadData();
        }
        /// <summary>
        /// Passing true registers the fields without querying, so the caller can set assets_no or a
        /// condition before calling LoadData.
        /// </summary>
        public As_Assets_Catalog_Daily(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, @"as_assets_catalog_daily")
        {
            this.LoadFields();
            if (!isempty)
            {
                this.LoadData();
            }
        }
        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so calling LoadFields again does not
            // duplicate fields.
            base.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "child_id", System.Data.DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "parent_id", System.Data.DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "amount", System.Data.DbType.Double, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "hrm_employee_id", System.Data.DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "description", System.Data.DbType.String, true));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "hrm_organization_id", System.Data.DbType.String, true));

            base.ExcludedFieldList = @"";

        }
        public override void LoadData()
        {

            // With an empty FieldList every column is selected, giving "select * from" plus the
            // table name.
            string fieldList = @"select * from " + this.TableNameOrig;
            if (this.FieldList.Length > 0)
            {
                fieldList = string.Format(@"{0} {1} {2} {3}", @"select", this.FieldList, @"from", this.TableNameOrig);
            }
            // A null or empty condition falls through to the filter-only branches.
            if (!string.IsNullOrEmpty(this.Condittion))
            {
                if (this.Condittion.Length > 0)
                {
                    if (this.IsOrganizationFilter)
                    {
                        // For example, a condition "amount > 0" yields "select ... where amount >
                        // 0 and" followed by the organization filter text.
                        fieldList = string.Format(@"{0} {1} {2} {3} {4}", fieldList, @"where", this.Condittion, @"and", this.GetOrganizationFilter());
                    }
                    else
                    {
                        // Without the organization filter, two predicates are appended after the
                        // condition. One is built from the user's organization ID and the other
                        // from the organization ID plus user ID.
                        fieldList = string.Format(@"{0} {1} {2} {3} {4} {5} {6}", fieldList, @"where", this.Condittion, @"and", GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID), @"and", this.GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID));
                    }
                }
            }
            else if (this.IsOrganizationFilter)
            {
                fieldList = string.Format(@"{0} {1} {2}", fieldList, @"where", this.GetOrganizationFilter());
            }
            else
            {
                fieldList = string.Format(@"{0} {1} {2} {3} {4}", fieldList, @"where", GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID), @"and", this.GARRERIAMain.OrgManager.GetCodeValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID, this.GARRERIAMain.UserInfo.UserID));
            }
            // This appends "and", which assumes a where clause already exists.
            if (!string.IsNullOrEmpty(this.assets_no))
            {
                // Single quotes are doubled so the value stays inside the literal, e.g. A'1
                // becomes child_id = 'A''1'.
                fieldList = string.Format(@"{0} and child_id = '{1}'", fieldList, this.assets_no.Replace(@"'", @"''"));
            }
            if (base.DataTable != null)
            {
                // Rows from an earlier load are removed before the same table is filled again.
                base.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(fieldList), base.DataSet, base.TableName);
            this.LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // The table is looked up by name, so repeated LoadData calls add this localized
            // id/name lookup only once per DataSet.
            if (base.DataSet.Tables.IndexOf(@"hrm_employee_catalog_integration") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, @"hrm_employee_catalog_integration", @"id", @"name");
            }
        }

        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_CATALOG_DAILY;
        }
    }
}

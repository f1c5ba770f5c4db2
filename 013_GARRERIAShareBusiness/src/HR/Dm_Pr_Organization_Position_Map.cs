/*
 * Wraps the DM_PR_ORGANIZATION_POSITION_MAP table in ObjectBase. Its rows hold ORGANIZATION_GUID,
 * POSTIION_GUID and POSTIION_GUID_MANAGER along with a parent GUID and remarks. Each constructor
 * first sets up the data source and then calls LoadFields to register the table's columns with the
 * FieldManager. LoadOtherDm fills the organization, DM_PR_POSITION and HIE_DM_POSITION lookup
 * tables into the same DataSet, skipping any table that is already there, while RefreshDm reloads
 * all three on every call. CheckBusinessRules throws on the first live row that lacks a GUID or an
 * ORGANIZATION_GUID.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Tools;

namespace GARRERIA.ShareBusiness.HR
{
	public partial class Dm_Pr_Organization_Position_Map : ObjectBase
	{
        #region Constructors
        /// <summary>
        /// Loads the table's data first, then registers its fields.
        /// </summary>
        public Dm_Pr_Organization_Position_Map(GARRERIAMain ftsmain):base(ftsmain,HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP)
        {
            this.LoadData();
            this.LoadFields();

        }

        /// <summary>
        /// Data is loaded only when isempty is true; the field list is built in either case.
        /// </summary>
        public Dm_Pr_Organization_Position_Map(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP)
        {
            if (isempty)
				this.LoadData();

            this.LoadFields();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller, so no data is loaded here; only the field
        /// list is built.
        /// </summary>
        public Dm_Pr_Organization_Position_Map(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP)
        {
            this.LoadFields();

        }

        /// <summary>
        /// Takes a caller's DataSet and an explicit table name, passes both to the base, and then
        /// builds the field list.
        /// </summary>
        public Dm_Pr_Organization_Position_Map(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP)
        {
            this.LoadFields();

        }
        #endregion

        #region Override functions

        /// <summary>
        /// Rebuilds FieldCollection from scratch, so calling it again replaces the list rather than
        /// appending to it. Ten columns are registered, all with false as the last GetFieldInfo
        /// argument; the two TIME columns are typed DateTime and the rest String.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.GUID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.GUID_PARENT, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.ORGANIZATION_GUID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.POSTIION_GUID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.POSTIION_GUID_MANAGER, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.REMARKS, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.USERINSERT, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.USERUPDATE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.TIMEINSERT, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.TIMEUPDATE, DbType.DateTime, false));

            this.ExcludedFieldList = "";
        }

        /// <summary>
        /// A lookup table is loaded only when the DataSet has no table of that name yet, so
        /// repeated calls, or a DataSet shared with other objects, keep what is already there.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(HR_TABLE.DM_PR_ORGANIZATION) < 0)
            {
                // The query selects GUID, GUID_PARENT and the text returned by
                // GetPrOrganizationFilter, plus a label built with the SQL || operator and aliased
                // back to NAME_VN. For CODE 'A01' and NAME_VN 'Sales' the label reads
                // 'A01->Sales'. GetOrganizationFilter's text goes straight between the FROM clause
                // and ORDER BY, and no space is added after it. Rows are ordered by GUID_PARENT,
                // NAME_VN and CODE.
                string sql = String.Concat(new String[] { "SELECT ", 
                    HR_TABLE.DM_PR_ORGANIZATION.GUID, ",",
                    HR_TABLE.DM_PR_ORGANIZATION.GUID_PARENT, ",",
                    this.GetPrOrganizationFilter(),", ",
                    HR_TABLE.DM_PR_ORGANIZATION.CODE, "||'->'||",
                    HR_TABLE.DM_PR_ORGANIZATION.NAME_VN,
                    " AS ",HR_TABLE.DM_PR_ORGANIZATION.NAME_VN," ",
                    "FROM DM_PR_ORGANIZATION ",
                    this.GetOrganizationFilter(),
                    "ORDER BY " ,
                    HR_TABLE.DM_PR_ORGANIZATION.GUID_PARENT ,", ",
                    HR_TABLE.DM_PR_ORGANIZATION.NAME_VN ,", ",
                    HR_TABLE.DM_PR_ORGANIZATION.CODE });

                DataTable tb = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, HR_TABLE.DM_PR_ORGANIZATION, HR_TABLE.DM_PR_ORGANIZATION.GUID, HR_TABLE.DM_PR_ORGANIZATION.NAME_VN, sql);
            }

            if (this.DataSet.Tables.IndexOf(HR_TABLE.DM_PR_POSITION) < 0)
            {
                string sql = "SELECT * FROM DM_PR_POSITION"
                                    + " ORDER BY CODE";

                DataTable tb = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, HR_TABLE.DM_PR_POSITION, HR_TABLE.DM_PR_POSITION.GUID, HR_TABLE.DM_PR_POSITION.NAME_VN, sql);
                DataTable tb2 = this.DataSet.Tables[HR_TABLE.DM_PR_POSITION];
                // Makes GUID the primary key of the position table so its rows can be found by
                // GUID with Rows.Find. RefreshDm does not set this key itself.
                DataColumn[] pk2 = { this.DataSet.Tables[HR_TABLE.DM_PR_POSITION].Columns[HR_TABLE.DM_PR_POSITION.GUID] };
                tb2.PrimaryKey = pk2;
            }

            if (this.DataSet.Tables.IndexOf(HR_TABLE.HIE_DM_POSITION) < 0)
            {
                // All position hierarchy rows are loaded, with no ordering.
                string sql = "SELECT * FROM HIE_DM_POSITION";

                DataTable tb = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, HR_TABLE.HIE_DM_POSITION, HR_TABLE.HIE_DM_POSITION.GUID, HR_TABLE.HIE_DM_POSITION.NAME, sql);

            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads all three lookup tables on every call without checking
        /// whether they already exist. It uses the same three queries.
        /// </summary>
        public override void RefreshDm()
        {

            string sql = String.Concat(new String[] { "SELECT ", 
                    HR_TABLE.DM_PR_ORGANIZATION.GUID, ",",
                    HR_TABLE.DM_PR_ORGANIZATION.GUID_PARENT, ",",
                    this.GetPrOrganizationFilter(),", ",
                    HR_TABLE.DM_PR_ORGANIZATION.CODE, "||'->'||",
                    HR_TABLE.DM_PR_ORGANIZATION.NAME_VN,
                    " AS ",HR_TABLE.DM_PR_ORGANIZATION.NAME_VN," ",
                    "FROM DM_PR_ORGANIZATION ",
                    this.GetOrganizationFilter(),
                    "ORDER BY " ,
                    HR_TABLE.DM_PR_ORGANIZATION.GUID_PARENT ,", ",
                    HR_TABLE.DM_PR_ORGANIZATION.NAME_VN ,", ",
                    HR_TABLE.DM_PR_ORGANIZATION.CODE });

            
            DataTable tb = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, HR_TABLE.DM_PR_ORGANIZATION, HR_TABLE.DM_PR_ORGANIZATION.GUID, HR_TABLE.DM_PR_ORGANIZATION.NAME_VN, sql);
            
            string sql2 = "SELECT * FROM DM_PR_POSITION"
                                    + " ORDER BY CODE";

            DataTable tb2 = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, HR_TABLE.DM_PR_POSITION, HR_TABLE.DM_PR_POSITION.GUID, HR_TABLE.DM_PR_POSITION.NAME_VN, sql2);
              string sql3 = "SELECT * FROM HIE_DM_POSITION";

            DataTable tb1 = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, HR_TABLE.HIE_DM_POSITION, HR_TABLE.HIE_DM_POSITION.GUID, HR_TABLE.HIE_DM_POSITION.NAME, sql3);
        }




        /// <summary>
        /// Calls EndEdit on the base's new row so that the row leaves edit mode before it is
        /// returned to the caller.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row.EndEdit();
            return row;
        }
        
        public override void SetRole()
        {
            // The function code is assigned only under the new security check; otherwise this
            // method leaves it unchanged.
            if (this.GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PR_ORGANIZATION_POSITION_MAP;

        }

        /// <summary>
        /// Check the business rules
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run first, so their errors are raised before any of the per-row
            // checks here.
            base.CheckBusinessRules();

            // Counts rows from 1 and is passed into the error. It also advances for deleted rows,
            // so it matches the row's position in Rows: the third row gives 3 even when the second
            // row was deleted.
            Int32 ColumnNumber = 1;
            foreach (DataRow row in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values would throw.
                if (row.RowState != DataRowState.Deleted)
                {
                    // ToString returns an empty string for DBNull as well, so a null value fails
                    // this check just like an empty one. The first failing row ends the loop with
                    // an exception.
                    if (String.Equals(row[HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.GUID].ToString(), String.Empty))
                        throw new GARRERIAException(null, GARRERIAMessage.MANDATORY_FILL, this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.GUID, ColumnNumber);

                    if (String.Equals(row[HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.ORGANIZATION_GUID].ToString(), String.Empty))
                        throw new GARRERIAException(null, GARRERIAMessage.MANDATORY_FILL, this.TableName, HR_TABLE.DM_PR_ORGANIZATION_POSITION_MAP.ORGANIZATION_GUID, ColumnNumber);
                }
                ColumnNumber += 1;

            }

        }		
	    #endregion
    }
}

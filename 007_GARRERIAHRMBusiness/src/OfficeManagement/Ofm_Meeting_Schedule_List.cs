/*
 * Wraps the Ofm_Meeting_Schedule_List table as an ObjectBase business object. The constructor
 * keeps the type argument, loads rows unless an empty instance is requested, and then builds the
 * field metadata. LoadData assembles a SELECT whose WHERE clause joins any base condition with an
 * organization filter, adds an optional ID match, clears the existing table and reloads it.
 * CheckBusinessRules checks pending inserts and edits before they are saved. Rows are loaded
 * before LoadFields builds the field list.
 */
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Meeting_Schedule_List : ObjectBase
    {
        string _type = string.Empty;
        #region -- Constructor --
        /// <summary>
        /// When isempty is true, no query runs here. LoadFields still runs in both cases.
        /// </summary>
        public Ofm_Meeting_Schedule_List(GARRERIAMain ftsmain, bool isempty, string type)
            : base(ftsmain, "Ofm_Meeting_Schedule_List")
        {
            _type = type;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion -- Constructor --

        #region -- LoadFields --
        public override void LoadFields()
        {
            // A new list is created on each call, so calling this again replaces the earlier field
            // metadata rather than adding to it.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_Organization_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_Description, DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_InsertBy, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_InsertOn, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_ModifyBy, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_ModifyOn, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_RowGUID, DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_CompanyCode, DbType.AnsiStringFixedLength, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_Language_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_Unit_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_WfStatus_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_Remark, DbType.AnsiStringFixedLength, false));
            // ID is the only field passed true as the last argument. It is also the name given in
            // ExcludedFieldList.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, GARRERIAConstant.Column_ID, DbType.Int64, true));
            ExcludedFieldList = "ID";
        }
        #endregion -- LoadFields --

        #region -- LoadEmptyData --
        public override void LoadEmptyData()
        {
            string sSql = string.Empty;

            // The condition 1 = 2 never matches, so the query returns the table's columns with no
            // rows, leaving an empty DataTable that still has the schema.
            sSql = "SELECT Ofm_Meeting_Schedule_List.* FROM Ofm_Meeting_Schedule_List WITH(NOLOCK) WHERE 1 = 2";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            base.LoadDataByCommand(cmd);
        }
        #endregion -- LoadEmptyData --

        #region -- LoadData --
        public override void LoadData()
        {
            string sSql = string.Empty;
           
           sSql = @"SELECT Ofm_Meeting_Schedule_List.*
R
R";
           

            // With a condition, the result is WHERE, then the condition, then AND, then the
            // organization part. For example, a condition of Unit_ID = 'U1' with an organization
            // filter F gives WHERE Unit_ID = 'U1' AND F.
            if (base.Condittion.Length != 0)
            {
                if (IsOrganizationFilter)
                {
                    string[] arg = new string[5] { sSql, " WHERE ", base.Condittion, " AND ", this.GetOrganizationFilter() };
                    sSql = string.Concat(arg);
                }
                else
                {
                    string[] arg = new string[5] { sSql, " WHERE ", base.Condittion, " AND ", GARRERIAMain.IdManager.GetStringValue(base.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID) };
                    sSql = string.Concat(arg);
                }

            }
            else
            {
                // With no condition, the organization part alone forms the WHERE clause.
                if (IsOrganizationFilter)
                    sSql = string.Concat(sSql, " WHERE ", this.GetOrganizationFilter());
                else
                    sSql = string.Concat(sSql, " WHERE ", GARRERIAMain.IdManager.GetStringValue(base.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
            }
            
            // Both branches above always add a WHERE clause, so the ID match can be appended with
            // AND.
            if (base.IdField.Length != 0)
            {
                sSql = string.Concat(sSql, " AND ID = @ID");
            }

            // Clearing stops rows from an earlier load from mixing with the new ones. The table is
            // null before the first load.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            if (base.IdField.Length != 0)
            {
                // The ID value is bound as the @ID parameter rather than placed in the SQL text.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@ID", DbType.String, base.IdField);
            }

            LoadDataByCommand(cmd);

            LoadOtherDm();

        }
        #endregion -- LoadData --

        #region -- CheckBusinessRules --
        public override void CheckBusinessRules()
        {
            // Unchanged and Deleted rows are skipped. The first Added or Modified row with an
            // empty Description throws, which stops the loop, so no later rows are checked.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Unchanged)
                {
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {
                        // A DBNull Description also fails here, because DBNull.ToString() returns
                        // an empty string.
                        if (dr[GARRERIAConstant.Column_Description].ToString() == string.Empty)
                        {
                            throw new GARRERIAException("Description Cann't Empty");
                        }
                    }
                }
            }
        }
        #endregion -- CheckBusinessRules --
    }

}

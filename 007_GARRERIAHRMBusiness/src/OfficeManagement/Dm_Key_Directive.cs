/*
 * Manages a lookup table whose rows can be tied to an organization and locked. Constructors
 * optionally load rows, then register eight columns. LoadData fills the table, marks the rows
 * unchanged and then runs the base load. LoadOtherDm adds an organization lookup only when
 * NoDanhmuc is false and only if the DataSet lacks it. A separate method writes one fixed row
 * straight to the database.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Dm_Key_Directive : ObjectBase
    {
        public string PR_ORGANIZATION = string.Empty;

        public Dm_Key_Directive(GARRERIAMain ftsmain)
            : base(ftsmain, ShareTableName.DM_KEY_DIRECTIVE_TABLE)
        {
            LoadData();
            LoadFields();
        }

        public Dm_Key_Directive(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ShareTableName.DM_KEY_DIRECTIVE_TABLE)
        {
            if (!isempty)
            {
                LoadData();                
            }
            LoadFields();
        }

        /// <summary>
        /// This is the only constructor that forwards nodanhmuc to the base constructor; the others
        /// use the two-argument base call.
        /// </summary>
        public Dm_Key_Directive(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, ShareTableName.DM_KEY_DIRECTIVE_TABLE, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();                
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.ID, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.SHORT_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.NOTE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.ENGLISH_NAME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.CODE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.IS_LOCKED, DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ShareColumnName.ID_ORGANIZATION, DbType.Guid, true));
        }

        public override void LoadData()
        {
            // The select text comes from ShareFunction with CommandPermission.Select, not from the
            // HRM helper the other lookups use.
            string str = ShareFunction.CreateStringCommand(CommandPermission.Select, TableName);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(str), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks every loaded row as unchanged, so later change tracking sees
            // only edits made after the load.
            DataTable.AcceptChanges();

            // The base load runs after this table is filled, so anything it does already sees the
            // fetched rows.
            base.LoadData();
        }
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true no organization lookup is added, so ID_ORGANIZATION has no
            // display table in this DataSet.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(ShareTableName.ORGANIZATION_TABLE) < 0)
                {
                    // The organization table is loaded once per DataSet. The IndexOf check skips
                    // it when another lookup already added it.
                    DataTable LookupOrganizationTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, ShareTableName.ORGANIZATION_TABLE, ShareColumnName.NAME, ShareColumnName.CODE);
                }
            }
        }

        /// <summary>
        /// Runs one fixed insert directly against the database with a server-generated id. The
        /// in-memory DataTable is not touched, so LoadData must run again before the new row shows
        /// up there. Each call inserts another row with the same code unless the database rejects
        /// it.
        /// </summary>
        public void InsertNewDirectives()
        {
            String str = "insert into DM_KEY_DIRECTIVE (Id,CODE,Name,ReplaceWord) values (NEW_GUID(),'23',N'TIN MỪNG E Bé','23') ";

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            int updateCount = GARRERIAMain.DbMain.ExecuteNonQuery(command);
        }
    }
}

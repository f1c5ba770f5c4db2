/*
 * Defines data objects for a network marketing catalogue and its lookup tables, all built on
 * ObjectBase and bound to a table name given to the base constructor. Dm_Network_Maketing loads
 * the catalogue rows filtered by the current organization, joins in each row's parent name, and
 * declares the editable field list. It can also copy organizations that have no catalogue row yet
 * into new rows and save them. Its lookup step fills the shared DataSet with the type, location
 * and parent tables used by the editing screens. The smaller classes follow the same pattern:
 * load, then declare fields, then name their function identifier in SetRole.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// Catalogue object for DM_NETWORK_MAKETING; each constructor sets Condittion to empty before
    /// loading so no leftover filter applies.
    /// </summary>
    public class Dm_Network_Maketing : ObjectBase
    {
        private string mPr_Detail_Id = string.Empty;
        /// <summary>
        /// Loads rows first and declares fields second, so the field list is built against a table
        /// that already holds data.
        /// </summary>
        public Dm_Network_Maketing(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_NetWork_Maketing")
        {
            Condittion = string.Empty;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the one-argument constructor, with an optional organization import. After the
        /// import saves new rows, LoadData runs again so the in-memory table has the saved rows and
        /// their joined parent names.
        /// </summary>
        public Dm_Network_Maketing(GARRERIAMain ftsmain, bool isLoadOrganization)
            : base(ftsmain, "Dm_NetWork_Maketing")
        {
            Condittion = string.Empty;
            LoadData();
            LoadFields();

            if (isLoadOrganization)
            {
                LoadDataFromOrganization();
                LoadData();
            }
        }

        /// <summary>
        /// Works on a DataSet the caller already holds, so it skips the database query and only
        /// declares fields.
        /// </summary>
        public Dm_Network_Maketing(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_NetWork_Maketing")
        {
            Condittion = string.Empty;
            LoadFields();
        }

        /// <summary>
        /// Reads every column of the table plus the parent's name, taken from a self-join of the
        /// same table on PARENT_ID. A row with no parent, or whose parent is missing, still
        /// appears, with a null parent name, because the join is a LEFT JOIN.
        /// </summary>
        public override void LoadData()
        {
            string sql = @"SELECT  n.* ,
                            a.NETWORK_MAKETING_NAME AS NETWORK_MAKETING_PARENT_NAME
                    FROM    DM_NETWORK_MAKETING n
                            LEFT JOIN(SELECT NETWORK_MAKETING_ID,
                                                NETWORK_MAKETING_NAME
                                        FROM    dbo.DM_NETWORK_MAKETING
                                      ) a ON n.PARENT_ID = a.NETWORK_MAKETING_ID";

            // The WHERE text comes from IdManager for the user's organization. Every occurrence of
            // NETWORK_MAKETING_ID in it is prefixed with the alias n. This is needed because the
            // joined subquery also exposes a column of that name, so an unqualified reference
            // would be ambiguous. For example, "NETWORK_MAKETING_ID = x" becomes
            // "n.NETWORK_MAKETING_ID = x".
            var sqlCommnad = GARRERIAMain.DbMain.GetSqlStringCommand(sql + 
                " where " + GARRERIAMain.IdManager.GetStringValue("DM_NETWORK_MAKETING", GARRERIAMain.UserInfo.OrganizationID).Replace(@"NETWORK_MAKETING_ID","n.NETWORK_MAKETING_ID"));
            LoadDataByCommand(sqlCommnad);
            
        }

        /// <summary>
        /// Runs the same joined query with "where 1 = 0". The result has the full column set,
        /// including the aliased parent name, but no rows, ready for new entries.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = @"SELECT  n.* ,
                                                a.NETWORK_MAKETING_NAME AS NETWORK_MAKETING_PARENT_NAME
                                        FROM    DM_NETWORK_MAKETING n
                                                LEFT JOIN(SELECT NETWORK_MAKETING_ID,
                                                                    NETWORK_MAKETING_NAME
                                                            FROM    dbo.DM_NETWORK_MAKETING
                                                          ) a ON n.PARENT_ID = a.NETWORK_MAKETING_ID where 1 = 0";

            var sqlCommnad = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(sqlCommnad);
        }

        /// <summary>
        /// Declares the fields the base class works with. The fourth argument is true only for
        /// NETWORK_MAKETING_ID. Date fields use DbType.Date and ACTIVE uses DbType.Boolean.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_NAME", DbType.String, false));
            // NETWORK_MAKETING_PARENT_NAME is produced by the join alias in LoadData rather than
            // read from a column of DM_NETWORK_MAKETING.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_PARENT_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PARENT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALID_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROVINCE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISTRICT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMUNE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HAMLET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STREET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            // The six type IDs line up with the DM_NETWORK_MAKETING_TYPE1 to TYPE6 lookup tables
            // that LoadOtherDm loads.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE1_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE2_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE3_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE4_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE5_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE6_ID", DbType.String, false));
            // Names the join-derived parent name column, which has no counterpart among the stored
            // table columns.
            ExcludedFieldList = @"NETWORK_MAKETING_PARENT_NAME";
        }

        /// <summary>
        /// Adds lookup tables to the shared DataSet. Each table is loaded only when the DataSet
        /// does not already contain it, so repeated calls, or a DataSet shared with another object,
        /// do not query again. Every localized lookup is filtered to ACTIVE=1.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_NETWORK_MAKETING_TYPE1") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE1", "NETWORK_MAKETING_TYPE1_ID,NETWORK_MAKETING_TYPE1_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_NETWORK_MAKETING_TYPE2") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE2", "NETWORK_MAKETING_TYPE2_ID,NETWORK_MAKETING_TYPE2_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_NETWORK_MAKETING_TYPE3") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE3", "NETWORK_MAKETING_TYPE3_ID,NETWORK_MAKETING_TYPE3_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_NETWORK_MAKETING_TYPE4") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE4", "NETWORK_MAKETING_TYPE4_ID,NETWORK_MAKETING_TYPE4_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_NETWORK_MAKETING_TYPE5") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE5", "NETWORK_MAKETING_TYPE5_ID,NETWORK_MAKETING_TYPE5_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_NETWORK_MAKETING_TYPE6") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE6", "NETWORK_MAKETING_TYPE6_ID,NETWORK_MAKETING_TYPE6_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_PROVINCES") < 0)
            {
                // Province rows also carry REGION_ID. A primary key is set on PROVINCE_ID so rows
                // can be found by key through DataTable.Rows.Find.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PROVINCES", "PROVINCE_ID,PROVINCE_NAME,REGION_ID", "ACTIVE=1");
                DataSet.Tables["DM_PROVINCES"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_PROVINCES"].Columns["PROVINCE_ID"] };
            }

            if (DataSet.Tables.IndexOf("DM_DISTRICTS") < 0)
            {
                // Each location table carries its parent's ID, giving the chain province,
                // district, commune, hamlet, with streets hanging off districts. Callers can use
                // this chain to narrow one list by the value chosen in another.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DISTRICTS", "DISTRICT_ID,DISTRICT_NAME,PROVINCE_ID", "ACTIVE=1");

            }

            if (DataSet.Tables.IndexOf("DM_COMMUNES") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COMMUNES", "COMMUNES_ID,COMMUNES_NAME,DISTRICT_ID", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_STREETS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_STREETS", "STREET_ID,STREET_NAME,DISTRICT_ID", "ACTIVE=1");

            }

            if (DataSet.Tables.IndexOf("DM_HAMLETS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_HAMLETS", "HAMLET_ID,HAMLET_NAME,COMMUNE_ID", "ACTIVE=1");
            }
            // Builds the parent picker from the same table. NETWORK_MAKETING_ID is aliased to
            // PARENT_ID so its column matches the PARENT_ID field it fills. No ACTIVE or
            // organization filter is applied here.
            if (DataSet.Tables.IndexOf("DM_NETWORK_MAKETING_PARENT") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_NETWORK_MAKETING_PARENT", "*", "" ,
                        @"SELECT  NETWORK_MAKETING_ID as PARENT_ID,
                                                NETWORK_MAKETING_NAME AS NETWORK_MAKETING_PARENT_NAME
                                        FROM    DM_NETWORK_MAKETING ");
                // Columns[0] is PARENT_ID because it is the first column in the SELECT list.
                // Making it the key lets a PARENT_ID value be looked up to get its name.
                DataSet.Tables["DM_NETWORK_MAKETING_PARENT"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_NETWORK_MAKETING_PARENT"].Columns[0] };
            }

        }

        /// <summary>
        /// Unlike LoadOtherDm, reloads each listed table without checking whether it is already
        /// present, so newly added lookup entries appear. It requests only ID and name for
        /// provinces and districts. It also loads DM_GROUP_PURPOSE_USE and the catalogue table
        /// itself, but not the parent picker table.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PROVINCES", "PROVINCE_ID,PROVINCE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DISTRICTS", "DISTRICT_ID,DISTRICT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_HAMLETS", "HAMLET_ID,HAMLET_NAME,COMMUNE_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_STREETS", "STREET_ID,STREET_NAME,DISTRICT_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_GROUP_PURPOSE_USE", "GROUP_PURPOSE_USE_ID,GROUP_PURPOSE_USE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COMMUNES", "COMMUNES_ID,COMMUNES_NAME,DISTRICT_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE1", "NETWORK_MAKETING_TYPE1_ID,NETWORK_MAKETING_TYPE1_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE2", "NETWORK_MAKETING_TYPE2_ID,NETWORK_MAKETING_TYPE2_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE3", "NETWORK_MAKETING_TYPE3_ID,NETWORK_MAKETING_TYPE3_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE4", "NETWORK_MAKETING_TYPE4_ID,NETWORK_MAKETING_TYPE4_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE5", "NETWORK_MAKETING_TYPE5_ID,NETWORK_MAKETING_TYPE5_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING_TYPE6", "NETWORK_MAKETING_TYPE6_ID,NETWORK_MAKETING_TYPE6_NAME", "ACTIVE=1");
            // The filter NETWORK_MAKETING_ID<>'' keeps only rows whose ID column is non-empty.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NETWORK_MAKETING", "NETWORK_MAKETING_ID ,NETWORK_MAKETING_NAME,PARENT_ID, ", "NETWORK_MAKETING_ID<>''");
        }

        /// <summary>
        /// Imports organizations into the catalogue, using the organization ID as the catalogue ID
        /// so the two stay matched one to one.
        /// </summary>
        private void LoadDataFromOrganization()
        {
             
            try
            {
                // The LEFT JOIN with "m.NETWORK_MAKETING_ID IS NULL" keeps only organizations with
                // no catalogue row of the same ID. Running the import again therefore adds nothing
                // for organizations already imported.
                string sql = @"SELECT   ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,o.ACTIVE,o.PHONE,o.EMAIL, o.ADDRESS,GETDATE() AS VALID_DATE FROM dbo.DM_ORGANIZATION o
                                    LEFT JOIN dbo.DM_NETWORK_MAKETING m ON o.ORGANIZATION_ID = m.NETWORK_MAKETING_ID
                                    WHERE m.NETWORK_MAKETING_ID IS NULL";

                var dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sql), "Orgaization");

                // One new row per unmatched organization. If the query returns no rows, nothing is
                // added and UpdateData still runs.
                foreach (DataRow drow in dt.Rows)
                {
                    var row = this.AddNew();
                    row["NETWORK_MAKETING_ID"] = drow["ORGANIZATION_ID"];
                    row["NETWORK_MAKETING_NAME"] = drow["ORGANIZATION_NAME"];
                    // The parent organization ID becomes PARENT_ID, so the organization tree
                    // carries over as the catalogue hierarchy.
                    row["PARENT_ID"] = drow["PARENT_ORGANIZATION_ID"];
                    // Both dates are set to today from the local clock. The query's own VALID_DATE
                    // column is not read.
                    row["VALID_DATE"] = DateTime.Now.Date;
                    row["EXPIRE_DATE"] = DateTime.Now.Date;
                    row["ADDRESS"] = drow["ADDRESS"];
                    // The single organization phone number is copied into each of the three phone
                    // columns.
                    row["PHONE1"] = drow["PHONE"];
                    row["PHONE2"] = drow["PHONE"];
                    row["PHONE3"] = drow["PHONE"];
                    row["EMAIL"] = drow["EMAIL"];
                }

                // Saves all added rows in one call after the loop. Any exception from the query,
                // the row filling or the save is caught and discarded, so the constructor goes on
                // to reload.
                this.UpdateData();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Binds this object to the DM_NETWORK_MAKETING entry of GARRERIAFunctionCollection.
        /// </summary>
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_NETWORK_MAKETING;
        }

    }

    /// <summary>
    /// Read-only style view of the same catalogue: each row gives an ID under the name PARENT_ID
    /// with its name, for picking a parent. It uses the table name Dm_NetWork_Maketing_parent for
    /// the base class.
    /// </summary>
    public class Dm_Network_Maketing_Parent : ObjectBase
    {
        public Dm_Network_Maketing_Parent(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_NetWork_Maketing_parent")
        {
            Condittion = string.Empty;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Performs the same steps as the one-argument constructor: clear the condition, load, then
        /// declare fields.
        /// </summary>
        public Dm_Network_Maketing_Parent(GARRERIAMain ftsmain, bool isLoadOrganization)
            : base(ftsmain, "Dm_NetWork_Maketing_parent")
        {
            Condittion = string.Empty;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Uses the caller's DataSet and only declares fields.
        /// </summary>
        public Dm_Network_Maketing_Parent(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Dm_NetWork_Maketing_parent")
        {
            Condittion = string.Empty;
            LoadFields();
        }

        /// <summary>
        /// Selects all catalogue rows with no organization filter. This differs from
        /// Dm_Network_Maketing.LoadData, which restricts rows to the user's organization.
        /// </summary>
        public override void LoadData()
        {
            string sql = @"SELECT  NETWORK_MAKETING_ID as PARENT_ID,
                                                NETWORK_MAKETING_NAME AS NETWORK_MAKETING_PARENT_NAME
                                        FROM    DM_NETWORK_MAKETING ";

            var sqlCommnad = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(sqlCommnad);

        }

        /// <summary>
        /// Issues the same SELECT as LoadData, without a row-excluding condition.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = @"SELECT  NETWORK_MAKETING_ID as PARENT_ID,
                                                NETWORK_MAKETING_NAME AS NETWORK_MAKETING_PARENT_NAME
                                        FROM    DM_NETWORK_MAKETING ";

            var sqlCommnad = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(sqlCommnad);
        }

        /// <summary>
        /// PARENT_ID is the only field flagged true, and the name field comes from the alias in the
        /// query.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PARENT_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_PARENT_NAME", DbType.String, false));
        }
    }


    /// <summary>
    /// Lookup object for the first network marketing type table. It stores ID, name, ACTIVE flag
    /// and USER_ID, and LoadOtherDm reads this table filtered to ACTIVE=1.
    /// </summary>
    public class Dm_Network_Maketing_Type1 : ObjectBase
    {
        /// <summary>
        /// Unlike the catalogue classes, it does not set Condittion before LoadData, so whatever
        /// value the base class holds is kept.
        /// </summary>
        public Dm_Network_Maketing_Type1(GARRERIAMain ftsmain):
            base(ftsmain, "dm_network_maketing_type1")
        {
            LoadData();
            LoadFields();
            
        }

        /// <summary>
        /// Passing true for isempty skips LoadData, leaving only the field list, for example for a
        /// blank form. False behaves like the one-argument constructor.
        /// </summary>
        public Dm_Network_Maketing_Type1(GARRERIAMain ftsmain, bool isempty):
             base(ftsmain, "dm_network_maketing_type1")
        {
             if (!isempty)
             {
                 LoadData();
             }
            
            LoadFields();
        }

        /// <summary>
        /// Takes a DataSet the caller already holds and only declares fields.
        /// </summary>
        public Dm_Network_Maketing_Type1(GARRERIAMain ftsmain, DataSet ds):
             base(ftsmain, ds, "dm_network_maketing_type1")
        {
           
            LoadFields();
        }

        /// <summary>
        /// NETWORK_MAKETING_TYPE1_ID is the only field flagged true. The same four-field layout
        /// repeats in Type2 to Type5 with their own ID and name columns.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE1_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE1_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        /// <summary>
        /// Binds this object to the DM_NETWORK_MAKETING_TYPE1 function entry.
        /// </summary>
        public override void SetRole()
        {
            this.GARRERIAFunction = GARRERIAFunctionCollection.DM_NETWORK_MAKETING_TYPE1;
        }
    }

    /// <summary>
    /// Second type lookup, structured like Type1. Its ID fills NETWORK_MAKETING_TYPE2_ID on
    /// catalogue rows.
    /// </summary>
    public class Dm_Network_Maketing_Type2 : ObjectBase
    {
        public Dm_Network_Maketing_Type2(GARRERIAMain ftsmain) :
            base(ftsmain, "dm_network_maketing_type2")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty true skips LoadData. Fields are declared in every case.
        /// </summary>
        public Dm_Network_Maketing_Type2(GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain, "dm_network_maketing_type2")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Network_Maketing_Type2(GARRERIAMain ftsmain, DataSet ds) :
            base(ftsmain, ds, "dm_network_maketing_type2")
        {
            LoadFields();
        }

        /// <summary>
        /// Same four-field layout as Type1, keyed by NETWORK_MAKETING_TYPE2_ID.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE2_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE2_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        /// <summary>
        /// Binds this object to the DM_NETWORK_MAKETING_TYPE2 function entry.
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_NETWORK_MAKETING_TYPE2;
        }
    }

    /// <summary>
    /// Third type lookup, structured like Type1. Its ID fills NETWORK_MAKETING_TYPE3_ID on
    /// catalogue rows.
    /// </summary>
    public class Dm_Network_Maketing_Type3 : ObjectBase
    {
        public Dm_Network_Maketing_Type3(GARRERIAMain ftsmain) :
            base(ftsmain, "dm_network_maketing_type3")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty true skips LoadData, leaving only the field list.
        /// </summary>
        public Dm_Network_Maketing_Type3(GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain, "dm_network_maketing_type3")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Network_Maketing_Type3(GARRERIAMain ftsmain, DataSet ds) :
            base(ftsmain, ds, "dm_network_maketing_type3")
        {
            LoadFields();
        }

        /// <summary>
        /// Same four-field layout, keyed by NETWORK_MAKETING_TYPE3_ID.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE3_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE3_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        /// <summary>
        /// Binds this object to the DM_NETWORK_MAKETING_TYPE3 function entry.
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_NETWORK_MAKETING_TYPE3;
        }
    }

    /// <summary>
    /// Fourth type lookup, structured like Type1. Its ID fills NETWORK_MAKETING_TYPE4_ID on
    /// catalogue rows.
    /// </summary>
    public class Dm_Network_Maketing_Type4 : ObjectBase
    {
        public Dm_Network_Maketing_Type4(GARRERIAMain ftsmain) :
            base(ftsmain, "dm_network_maketing_type4")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty true skips LoadData. Fields are still declared.
        /// </summary>
        public Dm_Network_Maketing_Type4(GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain, "dm_network_maketing_type4")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Network_Maketing_Type4(GARRERIAMain ftsmain, DataSet ds) :
            base(ftsmain, ds, "dm_network_maketing_type4")
        {
            LoadFields();
        }

        /// <summary>
        /// Same four-field layout, keyed by NETWORK_MAKETING_TYPE4_ID.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE4_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE4_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        /// <summary>
        /// Binds this object to the DM_NETWORK_MAKETING_TYPE4 function entry.
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_NETWORK_MAKETING_TYPE4;
        }
    }

    /// <summary>
    /// Fifth type lookup, structured like Type1. Its ID fills NETWORK_MAKETING_TYPE5_ID on
    /// catalogue rows.
    /// </summary>
    public class Dm_Network_Maketing_Type5 : ObjectBase
    {
        public Dm_Network_Maketing_Type5(GARRERIAMain ftsmain) :
            base(ftsmain, "dm_network_maketing_type5")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty true skips LoadData, leaving only the field list.
        /// </summary>
        public Dm_Network_Maketing_Type5(GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain, "dm_network_maketing_type5")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Network_Maketing_Type5(GARRERIAMain ftsmain, DataSet ds) :
            base(ftsmain, ds, "dm_network_maketing_type5")
        {
            LoadFields();
        }

        /// <summary>
        /// Same four-field layout, keyed by NETWORK_MAKETING_TYPE5_ID.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE5_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NETWORK_MAKETING_TYPE5_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        /// <summary>
        /// Binds this object to the DM_NETWORK_MAKETING_TYPE5 function entry.
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_NETWORK_MAKETING_TYPE5;
        }
    }
}

/*
 * Fills the object's shared DataSet with the lookup tables that asset screens bind to, and reads
 * several system settings into fields. LoadEmptyData and LoadDataByID each load the main table
 * through MakeSql with an added WHERE clause, then call LoadOtherDm, so the lookups are checked
 * after every main-table load. Each lookup is added only when the DataSet has no table of that
 * name yet. This makes repeated calls cheap and keeps DataSet.Tables.Add from meeting a duplicate
 * name. The settings part runs whether or not NoDanhmuc is set.
 */
using GARRERIA.Base.Data;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASM;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets : GARRERIA.Base.Classes.ObjectBase
    {
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no lookup table is added, but the default and system-setting
            // fields further down are still assigned.
            if (!NoDanhmuc)
            {
                //create asm_trans
                #region create
                if (this.DataSet.Tables.IndexOf("Dm_AST_Trans_Type") < 0)
                {
                    // Built in memory rather than read from the database: three rows, each with a
                    // label in Text_Field and a code in Value_Field.
                    DataTable table = new DataTable();
                    table.TableName = "Dm_AST_Trans_Type";
                    DataColumn c1 = table.Columns.Add("Text_Field", typeof(string));
                    DataColumn c2 = table.Columns.Add("Value_Field", typeof(string));
                    DataRow r1 = table.Rows.Add(new object[] { "Month", "BY_MONTH" });
                    DataRow r2 = table.Rows.Add(new object[] { "Year", "BY_YEAR" });
                    DataRow r3 = table.Rows.Add(new object[] { "Quarter", "BY_QUATER" });

                    // AcceptChanges marks the three rows Unchanged, so code that inspects row
                    // states does not see them as pending inserts.
                    table.AcceptChanges();

                    // The key is Text_Field, so DataRowCollection.Find on this table takes the
                    // label; for example, Find("Year") returns the BY_YEAR row. Adding a second
                    // row with an existing label would throw.
                    table.PrimaryKey = new DataColumn[] { table.Columns["Text_Field"] };
                    this.DataSet.Tables.Add(table);
                }
                if (this.DataSet.Tables.IndexOf("Dm_Giatri_Ts") < 0)
                {
                    // LoadLocalizedTable receives the DataSet, the table name and two column
                    // names. The same call repeats for each lookup below, differing only in the
                    // table and the columns passed.
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Giatri_Ts", "VALUE_FIELD", "TEXT_FIELD");
                }

                if (this.DataSet.Tables.IndexOf("Dm_AST_Origin_Price") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_AST_Origin_Price", "VALUE_FIELD", "TEXT_FIELD");
                }
                if (this.DataSet.Tables.IndexOf("Dm_AST_Exploitation_Status") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_AST_Exploitation_Status", "EXP_ID", "TEXT_FIELD");
                }

                if (this.DataSet.Tables.IndexOf("Dm_AST_Handling_Status") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_AST_Handling_Status", "VALUE_FIELD", "TEXT_FIELD");
                }
                if (this.DataSet.Tables.IndexOf("Dm_AST_Mortage_status") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_AST_Mortage_status", "VALUE_FIELD", "TEXT_FIELD");
                }
                if (this.DataSet.Tables.IndexOf("Dm_AST_Object_to_Use") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_AST_Object_to_Use", "VALUE_FIELD", "TEXT_FIELD");
                }
                if (this.DataSet.Tables.IndexOf("Dm_NCC_KB_KDV") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_NCC_KB_KDV", "VALUE_FIELD", "TEXT_FIELD");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Assets_origin_type") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Assets_origin_type", "VALUE_FIELD", "TEXT_FIELD");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Relation_Person") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Relation_Person", "VALUE_FIELD", "TEXT_FIELD");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Asm_Lookup_11") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Asm_Lookup_11", "VALUE_FIELD", "LOOKUP_TEXT_A");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Asm_Lookup_12") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Asm_Lookup_12", "VALUE_FIELD", "LOOKUP_TEXT_A");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Asm_Lookup_13") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Asm_Lookup_13", "VALUE_FIELD", "TEXT_FIELD");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Asm_Lookup_14") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Asm_Lookup_14", "VALUE_FIELD", "TEXT_FIELD");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Asm_Lookup_15") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Asm_Lookup_15", "VALUE_FIELD", "LOOKUP_TEXT_B");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Asm_Lookup_16") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Asm_Lookup_16", "VALUE_FIELD", "LOOKUP_TEXT_B");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Asm_Lookup_17") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Asm_Lookup_17", "VALUE_FIELD", "LOOKUP_TEXT_B");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Asm_Lookup_18") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Asm_Lookup_18", "VALUE_FIELD", "LOOKUP_TEXT_C");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Asm_Lookup_19") < 0)
                {
                    // Unlike the other lookups, this one passes LOOKUP_VALUE_D rather than
                    // VALUE_FIELD as its first column name.
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Asm_Lookup_19", "LOOKUP_VALUE_D", "LOOKUP_TEXT_D");
                }
                if (this.DataSet.Tables.IndexOf("Dm_Oraganization_Assets") < 0)
                {
                    // When Customer equals 104, the columns passed are Organization_Name_Alter and
                    // Organization_Name; every other customer passes Organization_Name and
                    // TEXT_FIELD.
                    if (GARRERIAMain.Customer == 104)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Oraganization_Assets", "Organization_Name_Alter", "Organization_Name");
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Oraganization_Assets", "Organization_Name", "TEXT_FIELD");
                    }
                }

                if (this.DataSet.Tables.IndexOf("Customers") < 0)
                {
                    // Customers is read with SQL only when the database type is MSDE or MSSQL; any
                    // other type falls through to LoadLocalizedTable.
                    string check = GARRERIAMain.SystemVars["DATABASE_TYPE"].ToString();
                    if ((check.Equals("MSDE") || check.Equals("MSSQL")) && GARRERIAMain.Customer != 160)
                    {
                        // ROW_NUMBER ordered by a constant numbers the rows 1, 2, 3… in whatever
                        // order the server returns them, which gives a sequential ID separate from
                        // id. The text joins code and name, so code A01 and name Depot give 'A01 -
                        // Depot'. Only rows with IS_ACTIVED = 1 are listed.
                        string sql = "Select ROW_NUMBER() OVER (ORDER BY (SELECT 0)) As [ID] ,id as [VALUE_FIELD], camnang_code +' - ' + name as [TEXT_FIELD], NCCKBKDV_ID FROM GARRERIA_HRM.dbo.NCC_KB_KDV kb where IS_ACTIVED = 1";
                        DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Customers");
                    }
                    else if ((check.Equals("MSDE") || check.Equals("MSSQL")) && GARRERIAMain.Customer == 160)
                    {
                        // Customer 160 reads from its own database and lists only the code, sorted
                        // by code. This branch runs only when the type is MSDE or MSSQL.
                        string sql = "Select ROW_NUMBER() OVER (ORDER BY (SELECT 0)) As [ID] ,id as [VALUE_FIELD], camnang_code as [TEXT_FIELD], NCCKBKDV_ID FROM [GARRERIA_TALVOLIN_TRAVEL].[dbo].[NCC_KB_KDV] kb where IS_ACTIVED = 1 ORDER BY camnang_code";
                        DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Customers");
                    }
                    else
                    {
                        // On this path the table is keyed on OBJECT_ID instead of VALUE_FIELD.
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Customers", "OBJECT_ID", "TEXT_FIELD");
                    }
                }
                if (this.DataSet.Tables.IndexOf("Maintence_Type") < 0)
                {
                    // This table comes from a static builder on Dm_Asm_Maintenace_Type rather than
                    // from LoadLocalizedTable.
                    this.DataSet.Tables.Add(Dm_Asm_Maintenace_Type.Maintence_Type(GARRERIAMain));
                }
                
               
                #endregion
            }

            // The null-conditional operator and ?? turn a null setting into an empty string, so
            // these two fields are never null after this call.
            c5a177a7e46e338d5b6d2201bc175cc30 = GARRERIAMain.SystemVars["DATABASE_TYPE"]?.ToString() ?? string.Empty;
            mPr_Organization_Id = GARRERIAMain.SystemVars["DEFAULT_CN_CODE"]?.ToString() ?? string.Empty;
            //get asm_tran
            #region Asm_Trans
            c1ae9d18f891f361ab5b6fd6535827724 = AssetTransaction_Type_List.BY_MONTH;
            c1a1ad1519e85918dcbf9d91c603c9f22 = GARRERIA.HRMBusiness.ASM.Origin_Price_Type.Price_Type_Bugdet;
            // Each setting is read in its own try with an empty catch. A failure on one read,
            // including ToString on a null value, leaves only that field at its earlier value and
            // does not stop the reads after it.
            try
            {
                c343adc372108187039b4c70be3073fc9 = GARRERIAMain.SystemVars["AST_GROUP_ID"].ToString();
            }
            catch
            {
            }
            try
            {
                c754806fa65540502b82bdaaf449a141d = GARRERIAMain.SystemVars["Personel_Exploitation_Status_ID"].ToString();
            }
            catch
            {
            }
            try
            {
                c7a491b8ff1b1489997b3ba60f637adfb = GARRERIAMain.SystemVars["LIC_GROUP_CUA_CONG_TY"].ToString();
            }
            catch
            {
            }
            try
            {
                c7b1401f420be74a2fe3ba26fd0211c21 = GARRERIAMain.SystemVars["TK_XUATKHO"].ToString();
            }
            catch
            {
            }
            try
            {
                c8e5d9c3dfe43a9d9476049af4364f078 = GARRERIAMain.SystemVars["LUU_YCT_TU_BAN_GIAO_DEN_THU_HOI"].ToString();
            }
            catch
            {
            }
            #endregion
        }

        public override void LoadEmptyData()
        {
            string cmdString = MakeSql();
            // The always-false condition 0=1 returns no rows, so the main table gets its columns
            // but no data, ready for a new record.
            cmdString = SqlWhere.AddWhere(cmdString, "0=1");

            // After loading, DataTable is pointed at the DataSet's table of that name, and then
            // the lookups are filled.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(cmdString), DataSet, this.TableName); this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadDataByID(object idvalue)
        {
            string cmdString = MakeSql();
            // The key comparison uses a parameter named by BuildParameterName rather than putting
            // idvalue into the SQL text.
            cmdString = SqlWhere.AddWhere(cmdString, this.TableName + "." + this.KeyField + "={0}", GARRERIAMain.BuildParameterName(this.KeyField));
            if (DataTable != null)
            {
                // Existing rows are cleared first so that, after the reload, the table is meant to
                // hold only the record for idvalue.
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdString); 
            // idvalue is bound as Int32, so the key is expected to be an integer.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, KeyField, DbType.Int32, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
    }
}

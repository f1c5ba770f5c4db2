/*
 * Business object for one table whose 26 declared fields are all Int64. Constructors load rows
 * through SQL from the string table and then register the fields, unless a supplied DataSet or the
 * isempty flag skips loading. Each load also calls LoadOtherDm, which adds lookup tables to the
 * shared DataSet only when they are missing. Two of those tables are copies of tables loaded
 * earlier in the same method, so their order matters. Before save, CheckBusinessRules encrypts one
 * column in place, and SetRole binds the object to its CRUD permission function.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using CastHelpers;

namespace GARRERIA.Base.Business
{
    public class Hr_Calculate_Config_Email : ObjectBase
    {
        #region Contructors

        /// <summary>
        /// The default path loads rows first and then builds the field list, so TableName and
        /// DataSet are already set up by the base constructor.
        /// </summary>
        public Hr_Calculate_Config_Email(GARRERIAMain ftsmain) : base(ftsmain, StringTable.ReadInternedString(154667))
        {
            LoadData();
            LoadFields();
        }
        public Hr_Calculate_Config_Email(GARRERIAMain ftsmain, DataSet ds, string condition, Boolean nodanhmuc)
            : base(ftsmain, ds, nodanhmuc, StringTable.ReadInternedString(154667))
        {
            // The condition is assigned before LoadData runs.
            Condittion = condition;
            LoadData();
            LoadFields();
        }
        public Hr_Calculate_Config_Email(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, StringTable.ReadInternedString(154667))
        {
            // With isempty true, no rows or lookup tables are loaded, but the field list is still
            // built so the schema description is available.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// These overloads take an existing DataSet and only register fields, so rows and lookups
        /// come from the caller's DataSet.
        /// </summary>
        public Hr_Calculate_Config_Email(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, StringTable.ReadInternedString(154667))
        {
            LoadFields();
        }
        public Hr_Calculate_Config_Email(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, StringTable.ReadInternedString(154667))
        {
            LoadFields();
        }

        #endregion Contructors

        #region Implementation of Data Table
        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so calling LoadFields again replaces the fields
            // rather than appending to them. Every field is declared DbType.Int64 with the same
            // false flag.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(2449), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(77414), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(95892), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367206), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367302), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(11426), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367363), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(3990), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367477), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367559), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(232034), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(232017), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(232051), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(350473), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(95752), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367680), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367742), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367771), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367802), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367823), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367854), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367887), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367918), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(367961), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(2877), DbType.Int64, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.ReadInternedString(4141), DbType.Int64, false));

            // The excluded list names the same field as the third entry above.
            ExcludedFieldList = StringTable.ReadInternedString(95892);
        }

        public override void LoadEmptyData()
        {
            // Uses a different SQL string from LoadData, then binds DataTable and loads lookups in
            // the same way.
            var sql = StringTable.ReadInternedString(380080);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // The null-conditional handles the first load, when DataTable is not yet assigned. On
            // later loads, clearing first keeps earlier rows from staying alongside the newly
            // loaded ones.
            DataTable?.Clear();
            var sql = StringTable.ReadInternedString(380622);

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void CheckBusinessRules()
        {
            // Base rules run before the column is rewritten.
            base.CheckBusinessRules();
            foreach (DataRow drow in DataTable.Rows)
            {
                // Deleted rows are skipped because reading current values from a deleted DataRow
                // throws DeletedRowInaccessibleException.
                if (drow.RowState != DataRowState.Deleted)
                {
                    if (drow[StringTable.ReadInternedString(367854)].ToString() != string.Empty)
                    {
                        // Values that already end with the string-table suffix are left unchanged,
                        // and empty values are never passed to Encrypt.
                        if(!drow[StringTable.ReadInternedString(367854)].ToString().EndsWith(StringTable.ReadInternedString(381146)))
                        {
                            var d = GARRERIA.Base.Utilities.Functions.Encrypt(drow[StringTable.ReadInternedString(367854)].ToString());
                            drow[StringTable.ReadInternedString(367854)] = d;
                            // EndEdit commits the assignment, leaving the row Modified so the
                            // encrypted value is what gets saved.
                            drow.EndEdit();
                        }
                    }
                }
            }
        }

        public override void LoadOtherDm()
        {
            // Every lookup is guarded by IndexOf < 0, so calls from both LoadData and
            // LoadEmptyData load each table only once per DataSet.
            if (DataSet.Tables.IndexOf(StringTable.ReadInternedString(78580)) < 0)
            {
                // Multi-organization users whose OrganizationID differs from a fixed string-table
                // value get SQL that includes GetOrganizationFilter(). Everyone else gets a fixed
                // filter string.
                if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != StringTable.ReadInternedString(67414))
                {
                    var sql = StringTable.ReadInternedString(381151) + GetOrganizationFilter() + StringTable.ReadInternedString(381266);

                    var dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.ReadInternedString(78580), StringTable.ReadInternedString(381311), GetOrganizationFilter(), sql);
                }
                else
                {
                    var orgFilter = StringTable.ReadInternedString(381657);
                    var dtOrganization = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.ReadInternedString(78580), StringTable.ReadInternedString(381807), StringTable.ReadInternedString(90850), orgFilter);
                }
            }

            if (DataSet.Tables.IndexOf(StringTable.ReadInternedString(367251)) < 0)
            {
                // DataTable.Copy duplicates schema and rows, so this copy exists only if the table
                // loaded just above is present. Moving this block above that load would fail on a
                // missing table.
                var dt = DataSet.Tables[StringTable.ReadInternedString(78580)].Copy();
                dt.TableName = StringTable.ReadInternedString(367251);
                DataSet.Tables.Add(dt);
            }

            if (DataSet.Tables.IndexOf(StringTable.ReadInternedString(367434)) < 0)
            {
                // Same organization test as above, but here the filter is appended to the SQL
                // rather than also being passed separately as in the first branch.
                if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != StringTable.ReadInternedString(67414))
                {
                    var sql = StringTable.ReadInternedString(382093) + GetOrganizationFilter();

                    var dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.ReadInternedString(367434), StringTable.ReadInternedString(382180), StringTable.ReadInternedString(382277), sql);
                }
                else
                {
                    var orgFilter = StringTable.ReadInternedString(382330);
                    var dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.ReadInternedString(367434), StringTable.ReadInternedString(382180), StringTable.ReadInternedString(382277), orgFilter);
                }
            }

            if (DataSet.Tables.IndexOf(StringTable.ReadInternedString(116000)) < 0)
            {
                // Hr_Group_Manager_Type.TIME is concatenated directly into the SQL text between
                // two string-table fragments.
                var sql = StringTable.ReadInternedString(382403) + Hr_Group_Manager_Type.TIME + StringTable.ReadInternedString(382717);

                var dt = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.ReadInternedString(116000), StringTable.ReadInternedString(382724), StringTable.ReadInternedString(382839), sql);
            }

            if (DataSet.Tables.IndexOf(StringTable.ReadInternedString(367508)) < 0)
            {
                // Copies the table loaded by the second organization-dependent block, so it
                // depends on that block having run first.
                var dt = DataSet.Tables[StringTable.ReadInternedString(367434)].Copy();
                dt.TableName = StringTable.ReadInternedString(367508);
                DataSet.Tables.Add(dt);
            }
        }

        #endregion Implementation of Data Table

        public override void SetRole()
        {
            // Ties this object's permission checks to the CRUD_HR_CALCULATE_CONFIG_EMAIL function.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_CALCULATE_CONFIG_EMAIL;
        }
    }
}

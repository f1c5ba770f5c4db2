/*
 * Loads rows for one table into the object's DataSet, registers its typed column metadata, and
 * adds lookup tables beside it. Constructors choose whether to query at once; every load method
 * builds a SQL command, binds fr_key as its one parameter where it uses one, clears the current
 * rows and fills the DataSet under TableName before LoadOtherDm adds any missing lookup tables. A
 * blank fr_key switches LoadData and the export query to a different key-field string in the
 * command text. The export method fills a separate table in the same DataSet and does not touch
 * the lookup tables.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;using GARRERIA.Base;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.VM
{
    public class Vehicle_Route : ObjectBase
    {
        /// <summary>
        /// Bound as the command parameter by LoadData, LoadDataReport and the export method, and
        /// blank-or-not decides which key-field text LoadData and the export insert. The first
        /// constructor calls LoadData while this is still empty, so a filtered load needs fr_key
        /// set and LoadData called again.
        /// </summary>
        public string fr_key = string.Empty;
        public bool is_select = false;
        /// <summary>
        /// Queries first, then registers fields, so a new instance holds the unfiltered rows
        /// straight away.
        /// </summary>
        public Vehicle_Route(GARRERIAMain ftsmain) : base(ftsmain, 723824.S())
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs and only the field metadata is built.
        /// </summary>
        public Vehicle_Route(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, 723824.S())
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The caller's DataSet goes to the base constructor and no query runs here, so rows come
        /// only from what the caller supplied or a later load call.
        /// </summary>
        public Vehicle_Route(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, 723824.S())
        {
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet overload, with the caller's table name also passed to the base
        /// constructor.
        /// </summary>
        public Vehicle_Route(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, (string)723824.S())
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list on each call, so calling LoadFields again replaces the metadata rather
            // than appending to it.
            FieldCollection = new List<FieldInfo>();
            //Load fields
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 7285.S(), DbType.Int64, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493067.S(), DbType.Int64, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493102.S(), DbType.Int64, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3490159.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493135.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493182.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493203.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493234.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493269.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493298.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493321.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 314689.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 188217.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 147076.S(), DbType.Int64, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 585610.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493350.S(), DbType.DateTime, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493381.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493418.S(), DbType.DateTime, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493453.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493500.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493535.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493570.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493601.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493622.S(), DbType.DateTime, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493655.S(), DbType.Boolean, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493678.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 421877.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493729.S(), DbType.Int64, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493758.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493803.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3490134.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 215411.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 723490.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 1248594.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 79309.S(), DbType.Decimal, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493830.S(), DbType.Decimal, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493861.S(), DbType.Decimal, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493886.S(), DbType.Decimal, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493921.S(), DbType.Decimal, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3493970.S(), DbType.Decimal, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3494017.S(), DbType.String, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3494068.S(), DbType.Decimal, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3494093.S(), DbType.Decimal, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3494118.S(), DbType.Int64, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3494143.S(), DbType.Int64, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3494198.S(), DbType.Int64, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3494247.S(), DbType.Int64, 1.S()));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, 3494292.S(), DbType.Int64, 1.S()));
            ExcludedFieldList = 3494325.S();
        }
        public override void LoadData()
        {
            string strKeyField = 0.S();
            // The initial value is always overwritten: fr_key = "   " counts as blank and selects
            // the first string, while any other text selects the second.
            strKeyField = (string.IsNullOrWhiteSpace(fr_key) == true) ? 3495357.S() : 3495181.S();
            // IFormat fills the command template with the chosen key-field text and a second fixed
            // string.
            string strSqlCommand = 3495376.S().IFormat(strKeyField, 94655.S());
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);
            // Null becomes an empty string, so the parameter never receives null; whitespace-only
            // text is passed through unchanged.
            GARRERIAMain.DbMain.AddInParameter(parameterName: 3502316.S(), cmd: cmd, dbType: DbType.String, value: (fr_key ?? string.Empty));
            // On the first load DataTable is still null and this step is skipped; afterwards the
            // old rows are removed before the fill.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Re-read by name because the fill may have created the table in the DataSet.
            DataTable = DataSet.Tables[TableName];

            // Runs after each load so the lookup tables exist whichever loader was used.
            LoadOtherDm();
        }
        public void LoadDataReport()
        {
            // Fixed command text with no key-field substitution; unlike LoadData, fr_key is bound
            // as is and may be null.
            string strSqlCommand = 3502331.S();

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(parameterName: 3502316.S(), cmd: cmd, dbType: DbType.String, value: fr_key);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            // No parameter is bound, so the command text alone decides which rows come back.
            string strSqlCommand = 3506441.S();
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // Each block first tests for a table name in the DataSet, so repeated loads reuse
            // lookup tables already present instead of querying again.
            if (DataSet.Tables.IndexOf(85069.S()) < 0)
            {
                string strSqlCommand = 3479829.S();
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, 105930.S(), 3481311.S(), 358002.S(), strSqlCommand);
            }
            if (DataSet.Tables.IndexOf(31283.S()) < 0)
            {
                // A DataTable can belong to only one DataSet, so a copy of the shared organization
                // table is added; edits here do not reach the shared one.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(609487.S()) < 0)
            {
                // Localized lookup loaded with the same two extra string arguments as the block
                // below.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, 609487.S(), 5553.S(), 31517.S());
            }
            if (DataSet.Tables.IndexOf(105930.S()) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, 105930.S(), 5553.S(), 31517.S());
            }

        }
        public override DataRow AddNew()
        {
            return base.AddNew();
        }
        public void GetVehicleRouteDataForExport()
        {
            string strKeyField = 0.S();
            // Same blank test as LoadData, but a non-blank fr_key selects a different key-field
            // string, placed in a different command template.
            strKeyField = (string.IsNullOrWhiteSpace(fr_key) == true) ? 3495357.S() : 3506745.S();
            string strSqlCommand = 3506879.S().IFormat(strKeyField, 3514503.S());
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);
            GARRERIAMain.DbMain.AddInParameter(parameterName: 3502316.S(), cmd: cmd, dbType: DbType.String, value: fr_key ?? string.Empty);
            // The main table and the export table are emptied before the export fill; lookup
            // tables keep their rows.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            // On the first export the export table does not exist yet, so it is cleared only when
            // the DataSet holds it.
            if (DataSet != null && DataSet.Tables.IndexOf(3514643.S()) >= 0)
            {
                DataSet.Tables[3514643.S()].Clear();
            }
            // Fills the export table instead of TableName; DataTable is not re-read and
            // LoadOtherDm is not called, so the main table stays as cleared above.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, 3514643.S());
        }
    }
}

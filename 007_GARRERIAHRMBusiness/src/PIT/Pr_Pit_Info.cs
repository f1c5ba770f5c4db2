/*
 * Loads the tax-info rows for one year from the table named by TableName and adds a row for each
 * employee in a supplied table who has none yet for that year. It then saves those new rows. The
 * constructor stores the employee table and year before calling LoadData, because LoadData reads
 * both fields. LoadFields runs after that and builds the field list. LoadEmptyData is a separate
 * reload that reads every row and does not add any.
 */
namespace GARRERIA.HRMBusiness.PIT
{
    using System;
    using System.Collections.Generic;
    using GARRERIA.Base.Systems;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    using GARRERIA.Base.Classes;
    using System.Data;

    public class Pr_Pit_Info : ObjectBase
    {
        /// <summary>
        /// The fields are assigned before LoadData runs, because LoadData uses them to filter by
        /// year and to add the missing employee rows.
        /// </summary>
        public Pr_Pit_Info(GARRERIAMain ftsmain, DataTable tbl, short yeardata) : base(ftsmain, "Pr_Pit_Info")
        {
            tblEmployee = tbl;            
            YearData = yeardata;
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Source of the rows to add. It must hold PersonalID and the copied columns. If it is
        /// null, LoadData only loads and saves.
        /// </summary>
        DataTable tblEmployee = null;
        public DataTable TblEmployee
        {
            get { return tblEmployee; }
            set { tblEmployee = value; }
        }
        /// <summary>
        /// If this is 0 or less, LoadData loads every year. The lookup for missing rows still uses
        /// this value.
        /// </summary>
        short yearData = 0;
        public short YearData
        {
            get { return yearData; }
            set { yearData = value; }
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so calling this again does not add
            // duplicate field entries.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PersonalID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PersonalDependentCode", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IdentityCardNumber", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HostileThatHouse", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NotVietnameseName", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxIdNumber", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YearData", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DependentCodePositionBigEmployForTax", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NumberYearsBigEmployForTax", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NumberYearsRewardForTax", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NumberFamilyDependent", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TaxedByAgents", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DisabledCategory", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RelationShip", DbType.String, false));
            this.ExcludedFieldList = "PersonalCode,Notes";
        }

        public override void LoadData()
        {

            string sqlCommand = string.Empty;
            System.Data.Common.DbCommand cmd = null;

            // A positive year adds a YearData filter. Otherwise the query reads the whole table.
            if (yearData > 0)
            {

                sqlCommand = String.Format(@"select * 
                                            from {0}
                                            where {1} = @YEARDATA", TableName, "YearData");

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(cmd, "YearData", DbType.Int16, yearData);
            }
            else
            {
                sqlCommand = String.Format(@"select * 
                                            from {0}", TableName);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            }

            // Clearing first stops rows from an earlier load from staying next to the reloaded
            // ones, which could also break the key set below.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Rows.Find below needs this key, so each PersonalID and YearData pair must be unique
            // among the loaded rows.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["PersonalID"], DataTable.Columns["YearData"] };

            if (tblEmployee != null)
            {
                foreach (DataRow row in tblEmployee.Rows)
                {
                    // This looks up the pair of the employee's PersonalID and yearData. For
                    // example, if yearData is 0, every year is loaded, but a row is still added
                    // unless one with YearData 0 exists for that PersonalID.
                    if (DataTable.Rows.Find(new object[] { row["PersonalID"], yearData }) == null)
                    {
                        // The new row is filled and then closed with EndEdit, so its values are
                        // committed to the table before saving.
                        DataRow newrow = AddNew();
                        newrow["PersonalID"] = row["PersonalID"].ToString();
                        newrow["YearData"] = yearData;
                        newrow["DependentCodePositionBigEmployForTax"] = yearData;
                        // The count is copied raw, so a DBNull source stays DBNull; the ToString
                        // copies below turn a DBNull source value into an empty string.
                        newrow["NumberFamilyDependent"] = row["NumberFamilyDependent"];
                        newrow["TaxedByAgents"] = row["TaxedByAgents"].ToString();
                        newrow["HostileThatHouse"] = row["HostileThatHouse"].ToString();
                        newrow["DisabledCategory"] = row["DisabledCategory"];
                        newrow["NumberYearsRewardForTax"] = row["NumberYearsRewardForTax"];
                        newrow["NotVietnameseName"] = row["NotVietnameseName"].ToString();
                        newrow["RelationShip"] = row["RelationShip"].ToString();
                        newrow.EndEdit();
                    }
                }
            }

            // AcceptChanges marks every row as Unchanged, so it must come after UpdateData. That
            // way UpdateData still sees the added rows as new.
            UpdateData();
            this.DataSet.AcceptChanges();
        }

        /// <summary>
        /// This reads every row with no year filter, no primary key and no added rows, then calls
        /// LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCommand = String.Format(@"select * 
                                            from {0}", TableName);
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
    }
}

/*
 * Wraps the Dm_Certification_Training table. LoadFields registers the typed columns, and LoadData
 * fills the shared DataSet and DataTable from TableSelectCommand. AddNew appends a row with
 * starting values. Start and End must be assigned before LoadData runs for its Created_Date range
 * to apply. LoadOtherDm adds a localized lookup table unless NoDanhmuc is set.
 */
namespace GARRERIA.HRMBusiness.HR.Certification
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using System.Data.Common;
    using GARRERIA.Tools;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;

    public class Dm_Certification_Training : ObjectBase
    {   
        public string Job_Tran_Id = System.Guid.Empty.ToString();
        public DateTime Start ;
        public DateTime End ; 
        /// <summary>
        /// Builds the field list and then loads the data; Start and End still hold their default
        /// here, so no date range applies.
        /// </summary>
        public Dm_Certification_Training(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Certification_Training")
        {
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// When isEmpty is true, the database read is skipped; when it is false, data is loaded
        /// before the field list is built, the reverse of the one-argument constructor.
        /// </summary>
        public Dm_Certification_Training(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Dm_Certification_Training")
        {
            if (!isEmpty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Works like the two-argument form, and also passes nodanhmuc on to the base constructor.
        /// </summary>
        public Dm_Certification_Training(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Dm_Certification_Training", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training_Id", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training_Name_Vi", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training_Name_EN", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Training_Position", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Dm_Unit_Id", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Date", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Id", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_Name", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Orders", System.Data.DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Include_Module_CRM", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Include_Module_Volunteer", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Allow_Register", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Link_Url_Register", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Link_Url_Introduction", System.Data.DbType.String, true));
            // The two timestamp columns are joined into one comma-separated string, each qualified
            // by the table name.
            this.ExcludedFieldList = this.TableName + ".Modified_Date, " + this.TableName + ".Created_Date";
        }

        public override void LoadData()
        {
            string strSQLCommand = this.TableSelectCommand;
            // new DateTime(1,1,1) is the default of an unset DateTime, so the range is added only
            // when both Start and End were assigned; with only Start set, every row from the base
            // command loads.
            if ((this.Start != new System.DateTime(1, 1, 1)))
            {
                if ((this.End != new System.DateTime(1, 1, 1)))
                {
                    // The clause starts with "and", so it is appended after the condition that
                    // TableSelectCommand ends with; BETWEEN includes both bounds.
                    strSQLCommand = (strSQLCommand + (" and  (" + TableName + ".Created_Date between  @Start and @End)"));
                }
            }

            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQLCommand);

            // Both parameters are added on every call, whether or not the range clause was
            // appended.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Start", System.Data.DbType.DateTime, this.Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@End", System.Data.DbType.DateTime, this.End);
            // Old rows are cleared, and DataTable is then re-read from the DataSet by name;
            // AcceptChanges marks the loaded rows unchanged.
            this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.DataTable.AcceptChanges();
        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // The IndexOf check skips the load when the lookup table is already present, so
                // repeated calls do not add it twice.
                if (this.DataSet.Tables.IndexOf("Dm_Language_Nganh") < 0)
                {
                    System.Data.DataTable languageTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dm_Language_Nganh", "Master_Language_Nganh", "Name");
                }
            }
        }

        public override System.Data.DataRow AddNew()
        {
            // The row gets a fresh Training_Id, empty text fields, the local time for both
            // timestamps and the current user's EmployeeId; Orders, User_Name, the three flags and
            // both links keep their column defaults.
            System.Data.DataRow newRow = this.DataTable.NewRow();

            newRow["Training_Id"] = System.Guid.NewGuid();
            newRow["Training_Name_Vi"] = string.Empty;
            newRow["Training_Name_EN"] = string.Empty;
            newRow["Training_Position"] = string.Empty;
            newRow["Dm_Unit_Id"] = string.Empty; 
            newRow["Created_Date"] = System.DateTime.Now;
            newRow["Modified_Date"] = System.DateTime.Now;
            newRow["Modified_Id"] = this.GARRERIAMain.UserInfo.EmployeeId;
            this.DataTable.Rows.Add(newRow);
            return newRow;
        }
    }
}

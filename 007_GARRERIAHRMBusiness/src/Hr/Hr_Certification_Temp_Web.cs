/*
 * Loads an employee's temporary certification records into a named table of a DataSet, on top of
 * the ObjectBase record model. Each constructor first fixes which employee or key to load by, then
 * calls LoadFields to describe the table's columns and a loader to fill the table. LoadData reads
 * pEmployee_ID, so that field must be set before LoadData runs. LoadData and the table name both
 * come from Hr_Certification_Temp_Web_MetaData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Certification_Temp_Web : ObjectBase
    {
        /// <summary>
        /// The employee key that LoadData filters by. It stays empty unless a constructor that
        /// takes employee_id sets it.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        public Hr_Certification_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, Hr_Certification_Temp_Web_MetaData.m_TableName)
        {
            // The key is stored before LoadData is called, because LoadData builds its query from
            // this field.
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Loads by a key passed as an object rather than by employee. pEmployee_ID is left empty
        /// here.
        /// </summary>
        public Hr_Certification_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, object pr_key)
            : base(ftsmain, ds, nodanhmuc, Hr_Certification_Temp_Web_MetaData.m_TableName)
        {
            LoadFields();
            // pr_key's string form must parse as a Guid, or the Guid constructor throws
            // FormatException before any data is loaded; a null pr_key throws on ToString.
            LoadDataByFrkey(new Guid(pr_key.ToString()));
        }

        /// <summary>
        /// Same as the employee constructor above, but uses the base constructor that takes no
        /// DataSet or nodanhmuc flag.
        /// </summary>
        public Hr_Certification_Temp_Web(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, Hr_Certification_Temp_Web_MetaData.m_TableName)
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        public Hr_Certification_Temp_Web(GARRERIAMain ftsmain, bool isemty)
            : base(ftsmain, Hr_Certification_Temp_Web_MetaData.m_TableName)
        {
            // When isemty is false, LoadData runs with pEmployee_ID still empty, so the query is
            // built with an empty employee key. In this constructor the data loads before
            // LoadFields runs, the reverse of the other constructors.
            if (!isemty)
                LoadData();

            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again replaces the field
            // descriptions instead of adding to them.
            FieldCollection = new List<FieldInfo>();
            // Each entry pairs a column name with its DbType. The last argument is true only when
            // the column's search constant is exactly the string "=0".
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Certification_ID, DbType.Guid, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Certification_ID_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Code, DbType.String, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Code_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Name, DbType.String, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Name_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Description, DbType.String, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Description_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Issue_Date, DbType.DateTime, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Issue_Date_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_PM_Certification_Group, DbType.Int64, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_PM_Certification_Group_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_PM_Certification_Kind, DbType.Int64, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_PM_Certification_Kind_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Source, DbType.String, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Source_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Source_Country, DbType.Int64, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Source_Country_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Source_Province, DbType.Guid, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Source_Province_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Source_District, DbType.Guid, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Source_District_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Source_Ward, DbType.Guid, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Source_Ward_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Academic_Rank_ID, DbType.Guid, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Academic_Rank_ID_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Education_ID, DbType.Guid, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Education_ID_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Code, DbType.String, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Code_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Languague_Rank_ID, DbType.Guid, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Languague_Rank_ID_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Languague_ID, DbType.Guid, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Languague_ID_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Reward_Name, DbType.Guid, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Reward_Name_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Decision_Number, DbType.String, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Decision_Number_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Decision_Date, DbType.DateTime, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Decision_Date_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Convert_Money, DbType.Guid, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Convert_Money_Search)));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Certification_Temp_Web_MetaData.c_Convert_Rate_Money, DbType.Decimal, "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Convert_Rate_Money_Search)));
        }
        public override void LoadData()
        {
            // Apostrophes in the key are doubled, so O'Neil becomes O''Neil, and a null key is
            // treated as empty. The second format argument is a bool, which String.Format writes
            // as True or False.
            string sqlCommand = String.Format(Hr_Certification_Temp_Web_MetaData.SqlLoadEmployeeId, (pEmployee_ID ?? string.Empty).Replace("'", "''"), "=0".Equals(Hr_Certification_Temp_Web_MetaData.c_Employee_ID_Search));

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Rows already in the table are cleared first, so a repeated load replaces the earlier
            // rows instead of adding to them. The null check covers the first load, when the
            // DataSet has no table by this name yet.
            if (this.DataSet.Tables[TableName] != null)
            {
                this.DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, TableName);
            // DataTable is set only after the fill, by looking the table up by name in the
            // DataSet.
            this.DataTable = this.DataSet.Tables[TableName];
        }
    }
}

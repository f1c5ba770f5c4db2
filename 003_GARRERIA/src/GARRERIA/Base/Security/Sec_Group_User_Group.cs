/*
 * Reads and edits the Sec_Group_User_Group table on top of ObjectBase. Each constructor sets the
 * table name, loads data only when asked and no DataSet is given, then registers the fields.
 * LoadOtherDm adds empty, keyed Sec_Group and Sec_User tables to the shared DataSet. LoadListUser
 * and AddListGroupToUser query the database directly for a group given as Me00. CheckBusinessRules
 * rejects live rows with a blank Me05 or mw39.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
namespace GARRERIA.Base.Security
{
    public class Sec_Group_User_Group : GARRERIA.Base.Classes.ObjectBase
    {
        #region C
        /// <summary>
        /// Loads the table data first, then builds the field list.
        /// </summary>
        public Sec_Group_User_Group(GARRERIA.Base.Systems.GARRERIAMain ftsmain):base(ftsmain, "Sec_Group_User_Group")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so the object holds only field definitions.
        /// </summary>
        public Sec_Group_User_Group(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Sec_Group_User_Group")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on the supplied DataSet, so no LoadData call is made.
        /// </summary>
        public Sec_Group_User_Group(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds, "Sec_Group_User_Group")
        {
            LoadFields();
        }
        #endregion

        #region M
        /// <summary>
        /// Starts a fresh list on each call, so calling it twice does not duplicate fields; all six
        /// are registered as strings with the same flag.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Me00", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Me05", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mw39", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "mw52", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PK", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserID", System.Data.DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            // Skips tables already in the DataSet; the "1=0" filter matches no rows, so only the
            // columns arrive, and the key makes lookups by GroupID possible.
            if (DataSet.Tables.IndexOf("Sec_Group") < 0)
            {
                DataTable groupTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sec_Group", "*", "1=0");
                DataSet.Tables["Sec_Group"].PrimaryKey = new DataColumn[] { DataSet.Tables["Sec_Group"].Columns["GroupID"] };
            }
            if (DataSet.Tables.IndexOf("Sec_User") < 0)
            {
                // Same empty-schema load for Sec_User, keyed on UserID.
                DataTable userTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sec_User", "*", "1=0");
                DataSet.Tables["Sec_User"].PrimaryKey = new DataColumn[] { DataSet.Tables["Sec_User"].Columns["UserID"] };
            }
        }


        /// <summary>
        /// Collects the distinct, non-blank me05 values for group me00 where mw39 is blank and mw52
        /// is one of two fixed values. FOR XML PATH glues them into one "id" cell, so values A and
        /// B give "A;B;".
        /// </summary>
        public string LoadListUser(string listGroup)
        {
            string output = string.Empty;
            string sqlCommand = "select id = (STUFF((SELECT CONVERT(VARCHAR(99),me05)+';'  FROM Sec_Group_User_Group WHERE mw52 in ('2e2c4167c370d746c0cb9b0985eebef8974702605c02f242655fbdf37004ced9','7b95d5fcdc47f6b6d8459b2ab7ea667831c0b92d69082511c5b569411c4cd541') and me00=@me00 and isnull(me05,'')<>'' and ISNULL(mw39,'')='' and ISNULL(mw52,'')<>'' group by me05 FOR XML PATH('')),1,0,''))";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@me00", DbType.String, listGroup);

            DataTable userIdTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "id");
            if (userIdTable != null)
            {
                if (userIdTable.Rows.Count > 0)
                {
                    // Each row loses its trailing ';' and rows are joined, so "A;B;" becomes "A;B"
                    // and then ";A;B;". A search for ";A;" then also matches the first and last
                    // ids.
                    output = string.Join(";", userIdTable.Rows.OfType<DataRow>().Select(x => x["id"].ToString().TrimEnd(';')));
                    output = ";" + output + ";";
                    return output;
                }
            }
            return output;
        }

        public void AddListGroupToUser(string listGroup, string listUser)
        {
            // Splitting ";u1;;u2" yields "", "u1", "", "u2"; the empty entries are dropped, giving
            // "u1;u2".
            List<string> userlist = listUser.Split(';').ToList();
            string userlist1 = string.Join(";", userlist.Where(c =>c !=string.Empty).ToArray());
            // Commas also act as separators. The query returns, as JSON under ListUsers, the
            // distinct codes not yet a UserID in group Me00.
            string sql = "set @userlist = REPLACE(@userlist,',',';');select * from (select distinct value usercode from STRING_SPLIT(@userlist,';') where value not in (SELECT UserID FROM Sec_Group_User_Group WHERE Me00= @Me00)) a for json path,root('ListUsers') ";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(command, "@userlist", DbType.String, userlist1);
            GARRERIAMain.DbMain.AddInParameter(command, "@Me00", DbType.String, listGroup);
            var i = GARRERIAMain.DbMain.ExecuteScalar(command);
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            int index = 0;

            // Deleted rows are skipped because their current values cannot be read, but index
            // still counts them so it matches the position in DataTable.Rows.
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    //Kiem tra not null
                    if (row["Me05"].ToString().Trim() == string.Empty)
                    {
                        // The first blank field stops validation, and the exception reports the
                        // table, field and row index.
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "EXC_INFO_ROW_VALUEHONOTNULL_CHILD_PART1", TableName, "Me05", index);
                    }
                    if (row["mw39"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "EXC_INFO_ROW_VALUEHONOTNULL_CHILD_PART2", TableName, "mw39", index);
                    }
                }
                index += 1;
            }
        }
        #endregion

    }
}

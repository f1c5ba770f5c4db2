/*
 * Represents the ACCIDENT_Cause lookup. The constructors fill the shared DataSet with every row of
 * that table, then describe its five string columns through the field manager. Loading the data
 * also attaches an in-memory ACCIDENT_Type table, built by Dm_Accident_Type, to the same DataSet
 * unless NoDanhmuc is set. Passing isempty as true skips the query but still registers the fields.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Security.Cryptography;



namespace GARRERIA.HRMBusiness.JobOfferManagement.ACCIDENT
{
    public class Dm_Accident_Cause : Base.Classes.ObjectBase
    {

        public Dm_Accident_Cause(GARRERIAMain ftsmain) : base(ftsmain, "ACCIDENT_Cause")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Accident_Cause(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "ACCIDENT_Cause")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NameEN", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false)
            };
        }

        public override void LoadData()
        {
            var sqlText = "Select * From ACCIDENT_Cause ";


            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlText.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // This check stops a second table with the same name from being added if LoadData
                // runs again on the same DataSet, since DataTableCollection.Add throws for a
                // duplicate name.
                if (DataSet.Tables.IndexOf("ACCIDENT_Type") < 0)
                {
                    DataSet.Tables.Add(Dm_Accident_Type.Load(GARRERIAMain));
                   
                }
            }
        }
    }

   
}

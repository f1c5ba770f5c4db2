/*
 * Loads the rows of the ser_meeting table into the shared DataSet and describes their fields for
 * the base object. Both constructors set up the field list. The first constructor also fetches the
 * data, while the second skips the fetch when isempty is true, leaving the table to be filled
 * later through LoadData. LoadOtherDm adds the customer lookup table only when the DataSet does
 * not already hold it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Dm_Service_Meeting : ObjectBase
    {
        public Dm_Service_Meeting(GARRERIAMain ftsmain) : base(ftsmain, "ser_meeting") 
        {
            LoadData();
            LoadFields();
        }

        public Dm_Service_Meeting(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "ser_meeting")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the list on every call, so repeated calls replace the fields rather than append
        /// to them. processdate is described here but also named as excluded, and card_short_title
        /// is the only field passed true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "to_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "processdate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "card_short_title", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "title", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_public", DbType.String, false));
            ExcludedFieldList = "processdate";
        }

        public override void LoadOtherDm()
        {
            // Checking the DataSet first keeps the lookup table from being loaded into it a second
            // time.
            if (DataSet.Tables.IndexOf("sys_customer_personality") < 0)
            {
                DataTable ds = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "sys_customer_personality", "id", "id");
            }
        }

        public override void LoadData()
        {
            // Joins each date with its time text into full timestamps: the date formatted as
            // YYYY-MM-DD, then 'T', then a time such as 08:30, is read back as a timestamp with the
            // YYYY-MM-DD"T"HH24:MI pattern.
            string sqlstring = "SELECT ser_meeting.*,to_timestamp(concat(to_char(to_fr_date, 'YYYY-MM-DD'),'T',to_time_fr),'YYYY-MM-DD\"T\"HH24:MI') as fr_date_full,to_timestamp(concat(to_char(to_to_date, 'YYYY-MM-DD'),'T',to_end_time),'YYYY-MM-DD\"T\"HH24:MI') as to_date_full FROM public.ser_meeting WHERE 1=1";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // Clearing first makes a reload replace the earlier rows instead of adding to them. On
            // the first load the table is absent, so nothing is cleared.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is pointed at the table again after each load, so it refers to the table
            // inside the DataSet.
            DataTable = DataSet.Tables[TableName];
        }
    }
}

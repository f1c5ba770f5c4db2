/*
 * Holds the ACCIDENT_Level lookup and the fixed accident type list. Dm_Accident_Level declares the
 * level table's string columns and reads its rows only when isempty is false. Dm_Accident_Type
 * builds a small in-memory table that Dm_Accident_Cause attaches to its DataSet, and both that
 * table and the cause table carry a Type column.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement.ACCIDENT
{
    public class Dm_Accident_Level : Base.Classes.ObjectBase
    {       
        public Dm_Accident_Level(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "ACCIDENT_Level")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Accident_Level(GARRERIAMain ftsmain, bool isempty, bool NoDanhmuc) : base(ftsmain, "ACCIDENT_Level")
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
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NameEN", DbType.String, false)
            };
        }

    }


   

    public static class Dm_Accident_Type
    {
        public const string EMPLOYER = "EMPLOYER";
        public const string EMPLOYEE = "EMPLOYEE";
        public const string EXTERNAL = "EXTERNAL";

        /// <summary>
        /// Returns a new, unattached table on each call, so a caller can add it to a DataSet. Each
        /// display name comes from the resource manager under the table name plus a suffix, for
        /// example ACCIDENT_TypeType1, with the given text as the fallback.
        /// </summary>
        public static DataTable Load(GARRERIAMain garreriaMain)
        {
            DataTable dt = new DataTable();
            var dtname = "ACCIDENT_Type";
            dt.TableName = dtname;
            DataColumn col = dt.Columns.Add("Type", typeof(string));
            DataColumn col_Name = dt.Columns.Add("Name", typeof(string));


            // The first row pairs an empty Type with a prompt-style label, which gives a blank
            // option ahead of the real values.
            dt.Rows.Add(new object[] { string.Empty, garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + "Type0", "---Chọn sự cố---")});
            dt.Rows.Add(new object[] { "EMPLOYEE", garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + "Type1", "Người lao động")});
            dt.Rows.Add(new object[] { "OBJECT", garreriaMain.ResourceManager.GetLocalizedText(dt.TableName + "Type2", "Đối tượng")});


            return dt;
        }
    }
}

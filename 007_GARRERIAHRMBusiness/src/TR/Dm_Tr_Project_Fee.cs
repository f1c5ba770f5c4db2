/*
 * Defines a project fee data object on ObjectBase, bound to the HRM_Tr_Project_Fee table. Each
 * constructor may load the table's rows and then always builds the field list that describes its
 * columns. A service line id can be given at construction and read or changed through a property.
 * LoadOtherDm adds a small in-memory tax code lookup table to the DataSet when one is not already
 * there.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Tr_Project_Fee : ObjectBase
    {
        /// <summary>
        /// Holds the Service_Line_Id property's value. It stays empty unless the three-argument
        /// constructor, the property or direct assignment sets it.
        /// </summary>
        public string mService_Line_Id = string.Empty;

        public Dm_Tr_Project_Fee(GARRERIAMain ftsmain)
            : base(ftsmain, Dbms.HRM_Tr_Project_Fee)
        {
            // Rows load first and the field list second. LoadFields runs in every constructor, so
            // field metadata exists even for an object built empty.
            LoadData();
            LoadFields();
        }
        public Dm_Tr_Project_Fee(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Dbms.HRM_Tr_Project_Fee)
        {
            // With isempty true, no rows are loaded and the object carries only its field list.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public Dm_Tr_Project_Fee(GARRERIAMain ftsmain, bool isempty, string servicelineid)
            : base(ftsmain, Dbms.HRM_Tr_Project_Fee)
        {
            // The id is assigned before LoadData, so anything read during loading sees the given
            // id rather than the empty default.
            mService_Line_Id = servicelineid;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #region Fields

        public string Service_Line_Id
        {
            get { return mService_Line_Id; }
            set { mService_Line_Id = value; }
        }
        #endregion
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so a repeat call rebuilds the fields instead of
            // adding duplicates.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Line_Id", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Project_Fee_Id", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fee_From_Value", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fee_To_Value", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fee_Type", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fee_From_Rate", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fee_To_Rate", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_TaxCode_Id", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Email", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Phone", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Fax", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Des", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Auto", DbType.Int32, false));
            // An empty string excludes no field.
            ExcludedFieldList = "";
        }

        public override void LoadOtherDm()
        {
            // The table is built only when the DataSet lacks it, so repeat calls keep a single
            // copy.
            if (DataSet.Tables.IndexOf("HRM_PW_Tax_Code") < 0)
            {
                short i = 1;
                DataTable t = new DataTable("HRM_PW_Tax_Code");
                DataColumn dc = t.Columns.Add("TaxCode_Id", typeof(decimal));
                DataColumn dc1 = t.Columns.Add("TaxCode_Name", typeof(string));
                // i takes the values 1, 3 and 5, and stops because 7 exceeds 6, giving three rows.
                for (; i <= 6; i = (short)(i + 2))
                {
                    // Each row pairs the short id, stored in the decimal TaxCode_Id column, with
                    // Dbms.Percentage followed by the id's digits. For example, id 3 gets
                    // Dbms.Percentage + "3".
                    t.Rows.Add(new object[] { i, Dbms.Percentage + i.ToString() });
                }
                DataSet.Tables.Add(t);
            }

        }
    }
}

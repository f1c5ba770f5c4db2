/*
 * Keeps a table's rows through ObjectBase, declares its seven string columns and fills new rows
 * with a generated AUTONO and a C1 value. The first constructor loads fields and then data; the
 * second can skip data entirely. AddNew relies on GetAutoNo, which reads the largest AUTONO in
 * AT57, adds one and keeps the zero-padded width. LoadOtherDm adds one localized table to the
 * shared DataSet unless NoDanhmuc is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.Digital
{
    public class Dm_Work_Performed : ObjectBase
    {
        public Dm_Work_Performed(GARRERIAMain ftsmain) : base(ftsmain, "AAAAAAAAAAA1M3AIAZAA")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Passing isEmpty as true loads only the field list; here data loads before fields, the
        /// reverse of the other constructor.
        /// </summary>
        public Dm_Work_Performed(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "AAAAAAAAAAA1M3AIAZAA")
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt on each call, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AUTONO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C1", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C2", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CDESC", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C3", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "C4", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FLAG", DbType.String));
        }


        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            string fieldValue = GetAutoNo();
            // An empty result (no row, DBNull or a non-numeric value) leaves AUTONO as base.AddNew
            // set it.
            if (!fieldValue.Equals(string.Empty))
            {
                row["AUTONO"] = fieldValue;
            }
            row["C1"] = "!";
            row.EndEdit();
            return row;
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The index check keeps the table from being loaded into the DataSet twice.
                if (DataSet.Tables.IndexOf("AAAAAAAAAAA1M3AIAK38") < 0)
                {
                    DataTable tA1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "AAAAAAAAAAA1M3AIAK38", "AAAAAAAAAAA1E8AIAcw2", "_Work_Performed");
                }

            }
        }

        private string GetAutoNo()
        {
            // Sorting by length first, then by value, picks the numeric maximum when the values
            // are zero-padded digits.
            object objAuto = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT TOP 1 AUTONO FROM AT57 WHERE AUTONO <> '**************' ORDER BY LEN(AUTONO) DESC, AUTONO DESC"));

            if (objAuto != null)
            {
                if (objAuto != DBNull.Value)
                {
                    try
                    {
                        int currentAutoNo = Convert.ToInt32(objAuto) + 1;
                        // For example, "00041" becomes 42, padded to "00042"; "99999" becomes
                        // "100000", one character longer.
                        return currentAutoNo.ToString().PadLeft(objAuto.ToString().Length, '0');
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return string.Empty;
        }
    }
}

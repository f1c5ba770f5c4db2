/*
 * Defines a data object on ObjectBase for the HRM_Tr_Rate_Rcee table. Its constructors optionally
 * load rows and then always set up the field list for service line, fee type, note, rate type,
 * currency, period and amount. LoadOtherDm adds the rate type, period and currency lookup tables
 * through TableManager.LoadLocalizedTable, each only if absent. It passes different column names
 * for each table.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Tr_Rate_Rcee : ObjectBase
    {

        public Dm_Tr_Rate_Rcee(GARRERIAMain ftsmain)
            : base(ftsmain, Dbms.HRM_Tr_Rate_Rcee)
        {
            // LoadData runs before LoadFields, and LoadFields runs whether or not data was loaded.
            LoadData();
            LoadFields();
        }
        public Dm_Tr_Rate_Rcee(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Dbms.HRM_Tr_Rate_Rcee)
        {
            // Passing isempty true yields an object with field metadata and no loaded rows.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is recreated, so a repeat call does not duplicate entries.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Line_Id", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fee_Type", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Line_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rate_Type", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Currency_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Period_Id", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Amt", DbType.Decimal, false));



        }

        public override void LoadOtherDm()
        {
            // The IndexOf check keeps each lookup table from being loaded twice into the same
            // DataSet.
            if (DataSet.Tables.IndexOf("TR_Rate_Type") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "TR_Rate_Type", "Rate_Type", "Note");
            if (DataSet.Tables.IndexOf("HRM_PW_Period") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_PW_Period", "Period_Name", "Note");
            if (DataSet.Tables.IndexOf("DES_CL_Currency") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DES_CL_Currency", "Currency_Name", "Note");
        }

    }
}

/*
 * Defines a rate data object on ObjectBase, bound to the HRM_Tr_Rate table. Constructors may load
 * its rows and then always build a field list covering rate type, fee type, currency, period,
 * amounts, service line and note. LoadOtherDm fills the DataSet with three lookup tables through
 * TableManager.LoadLocalizedTable, each only when missing.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Tr_Rate : ObjectBase
    {

        public Dm_Tr_Rate(GARRERIAMain ftsmain)
            : base(ftsmain, Dbms.HRM_Tr_Rate)
        {
            // Rows load before the field list, and the field list is built in both constructors.
            LoadData();
            LoadFields();
        }
        public Dm_Tr_Rate(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Dbms.HRM_Tr_Rate)
        {
            // isempty true skips LoadData, leaving an object with field metadata and no rows.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // A fresh list each call, so calling again rebuilds the fields rather than appending
            // to them.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rate_Type", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fee_Type", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Currency_Id", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Period_Id", DbType.Decimal, false));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Amt", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Min_Amt", DbType.Decimal, false));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Line_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Line_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
           
        }

        public override void LoadOtherDm()
        {
            // Each load is guarded by IndexOf, so a table already in the DataSet is not loaded a
            // second time by a repeat call.
            if (DataSet.Tables.IndexOf("TR_Rate_Type") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "TR_Rate_Type", "Rate_Type", "Rate_Type_Name");
            if (DataSet.Tables.IndexOf("HRM_PW_Period") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_PW_Period", "Rate_Type", "Rate_Type_Name");
            if (DataSet.Tables.IndexOf("DES_CL_Currency") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DES_CL_Currency", "Rate_Type", "Rate_Type_Name");
        }
    }
}

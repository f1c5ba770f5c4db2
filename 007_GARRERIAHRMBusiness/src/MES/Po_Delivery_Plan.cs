/*
 * Loads one day's delivery-plan rows into the shared DataSet under TableName and registers the
 * table's columns with the field manager. Both constructors call LoadFields before any query, so
 * the field list exists even when isempty skips LoadData. LoadData picks its SQL from Condittion:
 * when it is empty, a day query is built from Day_Start; otherwise the initial sql value is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.MES
{
    public partial class Po_Delivery_Plan : ObjectBase
    {
        public string Plan_No = string.Empty;
        /// <summary>
        /// Used only when Condittion is empty. Only its date part is compared, so a value with a
        /// time of 14:30 still matches every row on that calendar day. If never set, it stays at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        public Po_Delivery_Plan(GARRERIAMain ftsmain) : base(ftsmain,S("MES.tbl_PO_DELIVERY_PLAN"))
        {
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// With isempty true, only the field list is built, so a caller can set Day_Start or
        /// Condittion before calling LoadData.
        /// </summary>
        public Po_Delivery_Plan(GARRERIAMain ftsmain,bool isempty,bool NoDanhmuc) : base(ftsmain, S("MES.tbl_PO_DELIVERY_PLAN"))
        {
            LoadFields();
            if (!isempty)
                LoadData();
        }
        public override void LoadFields()
        {

            // The list is rebuilt on each call. The ternary is compared back to 1, so each field's
            // last argument is simply whether ReadOnlyMode is true.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Name"), DbType.AnsiString, (ReadOnlyMode == true ? 1 : 0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Company_Name"), DbType.AnsiString, (ReadOnlyMode == true ? 1 : 0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Plan_No"), DbType.AnsiString, (ReadOnlyMode == true ? 1 : 0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Day_Start"), DbType.DateTime, (ReadOnlyMode == true ? 1 : 0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Day_End"), DbType.DateTime, (ReadOnlyMode == true ? 1 : 0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Planning_From_Date"), DbType.DateTime, (ReadOnlyMode == true ? 1 : 0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Planning_To_Date"), DbType.DateTime, (ReadOnlyMode == true ? 1 : 0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("Note"), DbType.AnsiString, (ReadOnlyMode == true ? 1 : 0) == 1));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, S("User_ID"), DbType.AnsiString, (ReadOnlyMode == true ? 1 : 0) == 1));
        }
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                
            }
        }
        public override void LoadData()
        {
            string sql = S("MES.sp_Po_Delivery_Plan");
            if (string.IsNullOrEmpty(Condittion))
            {

                // The formatted date is placed straight into the SQL text. The cast to date drops
                // the stored time on each row, so the match covers the whole day.
                sql = S($"select * from {TableName} where cast(Day_Start as date) = '{Functions.ParseDate(Day_Start)}'");
            }
            DbCommand SelCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(SelCmd, DataSet, TableName);
            // Later code reads the rows through DataTable, which points at the table just filled
            // in the DataSet.
            DataTable = DataSet.Tables[TableName];
        }



    }
}

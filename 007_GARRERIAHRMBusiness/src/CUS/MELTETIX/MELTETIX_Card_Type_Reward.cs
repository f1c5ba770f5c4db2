/*
 * Describes the card-type reward columns to the base entity class. The constructor passes the
 * table name and the nodanhmuc flag to the base, loads data unless isEmpty is set, and then builds
 * the field list. LoadFields fetches one FieldInfo per column from the shared FieldManager, keyed
 * by TableName, column name and DbType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using FieldInfo = GARRERIA.Base.Systems.FieldInfo;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// Entity over the MELTETIX_Card_Type_Reward table; the string passed to the base constructor is
    /// the table name the fields below are created against.
    /// </summary>
    public class MELTETIX_Card_Type_Reward : GARRERIA.Base.Classes.ObjectBase
    {
        public MELTETIX_Card_Type_Reward(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_Card_Type_Reward", nodanhmuc)
        {
            // With isEmpty true, LoadData is skipped but LoadFields still runs, so an empty
            // instance still has its column list.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list is assigned, so calling LoadFields again replaces the columns instead of
            // adding duplicates.
            FieldCollection = new List<FieldInfo>();
            // The detail ID is read as Int64 and the amount as Double; the counters below are
            // Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Card_Type_Dtl_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reward_Amt", DbType.Double, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sign_Num", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Company_Used_YN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Del_YN", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Upd_Num", DbType.Int32, true));
        }
    }
}

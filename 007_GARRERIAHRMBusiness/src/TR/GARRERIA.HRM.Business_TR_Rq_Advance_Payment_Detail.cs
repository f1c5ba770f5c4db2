/*
 * Binds the Rq_Advance_Payment_Detail table to an ObjectBase entity. A constructor optionally
 * loads rows, then always declares the columns the base class works with. LoadDataByFrkey refills
 * the table with the detail rows of one parent advance-payment key through a stored procedure.
 * LoadOtherDm adds bank, card, gateway, bank, currency and request-type lookup tables to the same
 * DataSet unless the base's NoDanhmuc flag is set.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TR
{
    public class Rq_Advance_Payment_Detail : ObjectBase
    {
        public Rq_Advance_Payment_Detail(GARRERIAMain ftsmain,bool isEmpty,bool NoDanhMuc) : base(ftsmain,"Rq_Advance_Payment_Detail",NoDanhMuc)
        {
            // When isEmpty is true no load query runs here, but LoadFields still runs, so the
            // column definitions exist either way.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// The table is kept in the given ds, so the caller sees the rows there.
        /// </summary>
        public Rq_Advance_Payment_Detail(GARRERIAMain ftsmain, DataSet ds,bool isempty) : base(ftsmain, ds, "Rq_Advance_Payment_Detail")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
			// A new list is created on each call, so calling LoadFields again replaces the column
			// definitions rather than appending to them.
			base.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"fr_key",DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"fk_Rq_Advance_Payment",DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Method_Type",DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"method_nomanal",DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"fk_BankAccount",DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"fk_BankCardDebit",DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"fk_BankInfo",DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"fk_BankDetail",DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"fk_Currency",DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Total_Money",DbType.Decimal, false));
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // Clearing first drops rows from an earlier key before the table is filled for the new
            // one.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
        	string sqlcommand = "GARRERIA_Rq_Advance_Payment_Detail_GetDetail_By_frkey " + GARRERIAMain.DbMain.BuildParameterName("fk_Rq_Advance_Payment");
        	DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            // fr_key goes through ToString and Guid.Parse, so either a Guid or its string form
            // works. A null key throws NullReferenceException, and a string that is not a Guid
            // throws FormatException.
            GARRERIAMain.DbMain.AddInParameter(cmd,"fk_Rq_Advance_Payment",System.Data.DbType.Guid,Guid.Parse(fr_key.ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd,DataSet,TableName);
            // DataTable is re-read from the DataSet after the load because it may have been null
            // before and only created by LoadDataSet.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each lookup loads only when the DataSet has no table of that name yet, so
                // repeated calls, or a DataSet shared with other entities, reuse tables already
                // present.
                if (DataSet.Tables.IndexOf("GARRERIA_BankAccount") < 0)
                {
                    DataTable GARRERIA_BankAccount = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"GARRERIA_BankAccount","fr_key","name");
                } 
                if (DataSet.Tables.IndexOf("GARRERIA_BankCard") < 0)
                {
                    DataTable GARRERIA_BankCard = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"GARRERIA_BankCard","fr_key","name");
                } 
                if (DataSet.Tables.IndexOf("GARRERIA_BankGateway") < 0)
                {
                    DataTable GARRERIA_BankGateway = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"GARRERIA_BankGateway","fr_key","name");
                } 
                if (DataSet.Tables.IndexOf("GARRERIA_Bank") < 0)
                {
                    DataTable GARRERIA_Bank = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"GARRERIA_Bank","fr_key","name");
                } 
                if (DataSet.Tables.IndexOf("HRM_Currency") < 0)
                {
                    DataTable HRM_Currency = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"HRM_Currency","fr_key","name");
                } 
                if (DataSet.Tables.IndexOf("Request_Advance_Type") < 0)
                {
                    // This lookup passes text where the other lookups pass name.
                    DataTable Request_Advance_Type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Request_Advance_Type","fr_key","text");
                } 
            }
        }
    }
}
#pragma warning restore 1591

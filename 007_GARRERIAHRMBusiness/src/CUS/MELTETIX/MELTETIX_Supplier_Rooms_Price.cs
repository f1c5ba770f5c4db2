/*
 * Loads and describes rows of a room price table, built on the framework's ObjectBase. The
 * constructor may load data, then always registers field metadata. LoadData builds a
 * stored-procedure command string, adding the Day_Start and Day_End bounds only when Condittion is
 * empty, and fills the shared DataSet under this object's table name. LoadOtherDm adds the related
 * rooms and rooms status tables to the same DataSet when lookups are enabled and those tables are
 * still missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// <br>CreateDate: 01/12/2020 11:48:36</br>
    /// <br>Description: Giá phòng</br>
    /// </summary>
    public class MELTETIX_Supplier_Rooms_Price : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructor
        /// <summary>
        /// Date bounds that LoadData reads only when Condittion is empty. When isEmpty is false,
        /// the constructor runs LoadData before a caller can assign them, so at that point they
        /// still hold their default values.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;

        public MELTETIX_Supplier_Rooms_Price(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc) : base(garreriaMain, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.TableName, nodanhmuc)
        {
            // When isEmpty is true, no query runs. LoadFields still runs, so field metadata exists
            // even without data.
            if (!isEmpty)
                this.LoadData();
            this.LoadFields();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds a new list each time, so calling it again replaces the fields rather than
        /// duplicating them. Only the two dates and Note pass true as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Price, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Day_Start, DbType.Date, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Created_By, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Created_Date, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Modified_By, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Modified_Date, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Status_Id, DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Supplier_Code, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Month_Code, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Day_End, DbType.Date, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Note, DbType.String, true));
        }

        public override void LoadOtherDm()
        {
            // When NoDanhmuc is true, no related tables are loaded.
            if (!this.NoDanhmuc)
            {
                // IndexOf returns a negative value when the table is absent, so each related table
                // is loaded at most once per DataSet.
                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms.TableName) < 0)
                    GARRERIA.HRMBusiness.DataLoadTransfer.LoadDataMELTETIX_Supplier_Rooms(this.DataSet, this.GARRERIAMain.TableManager);
                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Status.TableName) < 0)
                    GARRERIA.HRMBusiness.DataLoadTransfer.LoadDataMELTETIX_Supplier_Rooms_Status(this.DataSet, this.GARRERIAMain.TableManager);
            }
        }
        /// <summary>
        /// Tải dữ liệu vào đối tượng theo điều kiện
        /// </summary>
        public override void LoadData()
        {
            string strSQL = GARRERIA.HRMBusiness.DatabaseBusiness.SupcoSuppliesProcedureTable.PROC_Supco_MELTETIX_GetRoomsPrice;
            // When Condittion is not empty, strSQL stays as the bare procedure name, and nothing
            // from Condittion is added here.
            if (this.Condittion == string.Empty)
            {
                // The five parts are joined with no separators, in this order: procedure name,
                // Day_Start column name, formatted start date, Day_End column name, formatted end
                // date. Any spacing or punctuation must already be inside these values.
                string[] param = new string[5];
                param[0] = strSQL;
                param[1] = GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Day_Start;
                param[2] = GARRERIA.Base.Utilities.Functions.ParseDate(this.Day_Start);
                param[3] = GARRERIA.HRMBusiness.DatabaseBusiness.MELTETIX_Supplier_Rooms_Price.Day_End;
                param[4] = GARRERIA.Base.Utilities.Functions.ParseDate(this.Day_End);
                strSQL = string.Concat(param);
            }
            // The command is plain SQL text, not a parameterized call.
            DbCommand SqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // The results go into the DataSet under this object's TableName.
            this.GARRERIAMain.DbMain.LoadDataSet(SqlCommand, DataSet, this.TableName);
        }

        #endregion
    }
}

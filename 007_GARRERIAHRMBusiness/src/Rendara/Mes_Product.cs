/*
 * Defines a data object that reads MES product rows from the table named by
 * GARRERIAConstant.TAVH_MESPRODUCT, optionally filtered by a line id. The constructors set
 * IsCheckId, build the column list through LoadFields, and may fill data through LoadData.
 * LoadData builds a SQL string from shared constants, binds Rp_Line_Id as a parameter, and fills
 * the inherited DataSet and DataTable. To filter, assign Rp_Line_Id and then call LoadData again.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Global;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Rendara
{
    public class Mes_Product : GARRERIA.Base.Classes.ObjectBase

    {
        /// <summary>
        /// Optional filter value, bound to the PREFIXID parameter. It is read only inside LoadData,
        /// so it must be assigned before that call for the filter clause to be added.
        /// </summary>
        public String Rp_Line_Id;
        /// <summary>
        /// Sets IsCheckId from whether GARRERIAConstant.YES is nonzero, then builds the fields
        /// before querying. Rp_Line_Id is not assigned in this class before LoadData runs, so this
        /// load takes the unfiltered path.
        /// </summary>
        public Mes_Product(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIAConstant.TAVH_MESPRODUCT)
        {
            IsCheckId = GARRERIAConstant.YES != 0;
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// Sets IsCheckId from GARRERIAConstant.NO and queries only when isEmpty is true. In that
        /// case data is loaded before LoadFields, the reverse of the order in the first
        /// constructor.
        /// </summary>
        public Mes_Product(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, GARRERIAConstant.TAVH_MESPRODUCT)
        {
            IsCheckId = GARRERIAConstant.NO != 0;
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument constructor, except that NoDanhmuc is forwarded to the base
        /// constructor.
        /// </summary>
        public Mes_Product(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, GARRERIAConstant.TAVH_MESPRODUCT, NoDanhmuc)
        {
            IsCheckId = GARRERIAConstant.NO != 0;
            if (isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so calling it again does not add
        /// duplicate entries. Every column is registered as DbType.String, including the quantity,
        /// date and time columns. Each flag is a constant compared with zero: PREFIXID uses POFF,
        /// ID uses PO, and all other columns use PON.
        /// </summary>
        public override void LoadFields()
        {

            // A fresh list drops any FieldInfo entries left by an earlier call.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.PREFIXID, DbType.String, GARRERIAConstant.POFF != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.ICODE, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.LOTID, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.ITEM, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.ITEMTYPE, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.IRNAME, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.IRACTNAME, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.QTY, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.ACTQTY, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.MOQTY, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.LOSTS, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.PROC, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.PROCNAME, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.PRODWEEK, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.PRODDATE, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.PROCLINE, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.LINENAME, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.CELL, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.CELLNAME, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.ORGID, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.BUSCATEG, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.ACTIONTYPE, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.REFOPRID, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.REFOPRNM, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.CURESULT, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.CUSERID, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.CUSERNM, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.CTIME, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.QR1, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.QR2, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.ORIGNO, DbType.String, GARRERIAConstant.PON != 0));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIAConstant.ID, DbType.String, GARRERIAConstant.PO != 0));
        }
        /// <summary>
        /// Builds the query text from constants, runs it, and repoints DataTable at the filled
        /// table named TableName.
        /// </summary>
        public override void LoadData()
        {
            // The base statement comes from GARRERIAConstant.TEXT, and the filter and ordering
            // clauses are appended to it.
            string sqlComm = GARRERIAConstant.TEXT;
            // Clears the old rows so that a reload replaces the existing table contents rather
            // than adding to them. On the first load DataTable may be null, so nothing is cleared.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // The AND clause is appended only when Rp_Line_Id is non-null and non-empty. For
            // example, with "L01" the text becomes TEXT + AND + ORDER, while with "" it becomes
            // TEXT + ORDER.
            if (!string.IsNullOrEmpty(Rp_Line_Id))
            {
                sqlComm = StringUtil.Concatenate(sqlComm, GARRERIAConstant.AND);
            }
            // ORDER is appended last, after the optional filter.
            sqlComm = StringUtil.Concatenate(sqlComm, GARRERIAConstant.ORDER);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
            // The PREFIXID parameter is added on every call, even when the AND clause was skipped,
            // and its value is Rp_Line_Id as it stands, which may be null.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAConstant.PREFIXID, DbType.String, Rp_Line_Id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // Takes the table by name after the fill, so DataTable points at the filled table in
            // the inherited DataSet.
            DataTable = DataSet.Tables[TableName];
        }
    }
}

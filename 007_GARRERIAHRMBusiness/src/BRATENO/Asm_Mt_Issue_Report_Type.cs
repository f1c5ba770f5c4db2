/*
 * Wraps the Asm_Mt_Issue_Report_Type table for the ObjectBase framework. A constructor sets
 * IsCheckId, registers the table's columns through LoadFields and, unless asked for an empty
 * object, reads every row into the shared DataSet under TableName. LoadEmptyData instead fetches
 * only the column layout, then LoadOtherDm adds the issue-type and unit-type lookup tables.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.BRATENO
{
    public class Asm_Mt_Issue_Report_Type : ObjectBase
    {
        #region ThuocTinh(Properties)
        public string Report_Type_Parent_Id;

        #endregion ThuocTinh(Properties)

        #region PhuongThuc(Methods)
        public Asm_Mt_Issue_Report_Type(GARRERIAMain ftsmain)
            : base(ftsmain, "Asm_Mt_Issue_Report_Type")
        {
            // The expression compares the constant "C" with itself, so IsCheckId is always set to
            // true.
            IsCheckId = ("C").ToUpper().Trim()=="C" ? true : false;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true no query runs here, so the DataSet holds no table for TableName until
        /// LoadData or LoadEmptyData is called. Fields are registered after any load, the reverse
        /// of the one-argument constructor.
        /// </summary>
        public Asm_Mt_Issue_Report_Type(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Asm_Mt_Issue_Report_Type")
        {
            IsCheckId = ("C").ToUpper().Trim() == "C" ? true : false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Asm_Mt_Issue_Report_Type(GARRERIAMain ftsmain, bool isEmpty,bool NoDanhmuc)
            : base(ftsmain, "Asm_Mt_Issue_Report_Type",NoDanhmuc)
        {
            IsCheckId = ("C").ToUpper().Trim() == "C" ? true : false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }


        /// <summary>
        /// Rebuilds FieldCollection from scratch, so a second call replaces the list rather than
        /// appending to it. Every flag expression compares "Y" with itself, so true is passed.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Report_Type_Id", DbType.String, ("Y").ToUpper().Trim()=="Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Issue_Type_Parent_Id", DbType.String, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Report_Type_Code", DbType.String, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Report_Type_Name", DbType.String, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Unit_Type_Id", DbType.String, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, ("Y").ToUpper().Trim() == "Y"));
        }

        /// <summary>
        /// A lookup table is loaded only when NoDanhmuc is false and the DataSet does not yet hold
        /// a table of that name, so repeated calls load it at most once per DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Asm_Mt_Issue_Type") < 0)
                {
                    DataTable dataTable_Asm_Mt_Issue_Type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Asm_Mt_Issue_Type", "S", "Issue_Type_Id,Issue_Type_Code,Issue_Type_Name");
                }
                if (DataSet.Tables.IndexOf("Cat_Unit_Type") < 0)
                {
                    DataTable dataTable_Cat_Unit_Type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Cat_Unit_Type", "S", "Unit_Type_Id,Unit_Type_Code,Unit_Type_Name");
                }
            }
        }

        private string TableSelect()
        {
            return " SELECT *  " +
                    " FROM Asm_Mt_Issue_Report_Type ";
        }

        public override void LoadEmptyData()
        {
            // The condition 1=0 matches no row, so only the column layout of the table comes back.
            string sSQL = String.Format("{0} WHERE 1=0", TableSelect());
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Reads every row with no filter, clearing any rows already held under TableName so the
        /// result replaces them.
        /// </summary>
        public override void LoadData()
        {
            string sSQL = String.Format("{0} ", TableSelect());
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }
        #endregion PhuongThuc(Methods)
    }
}

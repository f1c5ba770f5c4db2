using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Shift;

namespace GARRERIA.POSUI.Sale
{
    /// <summary>
    /// Listing of POS shifts: the rows of POS_SHIFT of the transaction type. No file of the first
    /// commit holds this form; it is written from its callers, as the listings beside it.
    /// </summary>
    public class FrmPos_Shift_Listing : FrmBase2Listing
    {
        public FrmPos_Shift_Listing(GARRERIAMain ftsmain, Pos_ShiftManager manager, string tran_class, string tran_id, bool dialog)
            : base(ftsmain, manager, tran_class, tran_id, dialog)
        {
            TableName = "POS_SHIFT";
            PrKeyTranField = "PR_KEY";
            this.Name = "FrmPos_Shift_Listing";
            if (!string.IsNullOrEmpty(tran_id))
            {
                this.Name = Name.ToUpper() + "_" + tran_id;
            }
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataSet = new DataSet();
            Filter();
        }

        /// <summary>
        /// Reads the rows of the transaction type (all rows when the listing has none).
        /// </summary>
        public override void Filter()
        {
            SqlQuery = "select * from " + TableName + " where 1=1";
            if (Tran_Id != string.Empty)
            {
                SqlQuery += " and TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID");
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
            if (Tran_Id != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, Tran_Id);
            }
            if (DataSet.Tables.Contains(TableName))
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            foreach (DataColumn column in DataTable.Columns)
            {
                DbType type = column.DataType == typeof(DateTime) ? DbType.Date
                    : (column.DataType == typeof(decimal) || column.DataType == typeof(double)) ? DbType.Decimal
                    : (column.DataType == typeof(int) || column.DataType == typeof(long) || column.DataType == typeof(short)) ? DbType.Int32
                    : DbType.String;
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, column.ColumnName, type, false));
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataSet, DataTable, TableName);
            foreach (FieldInfo field in FieldCollection)
            {
                Type type = DataTable.Columns[field.FieldName].DataType;
                if (type == typeof(DateTime))
                    grid.SetDateColumn(field);
                else if (type == typeof(decimal) || type == typeof(double))
                    grid.SetNumberColumn(field, 0);
                else
                    grid.SetTextColumn(field, false);
            }
            grid.BindData();
        }
    }
}

/*
 * Data object for the Mes_Po_Labor_Expense table, built on ObjectBase. The constructor can load
 * rows and then registers the field metadata. LoadData reads the rows not marked deleted, narrowed
 * to one Po_Key_Detail when that field is set. CheckBusinessRules runs the base checks, then
 * gathers the Po_Key of newly added rows. It loads the matching Mes_Po_Detail rows through the
 * Mes_Po_Detail_GetList procedure, sets them to PROCESSED and saves them through that object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using System.Data.Common;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Po_Labor_Expense : ObjectBase
    {
        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;
        /// <summary>
        /// An empty value means no filter. Any other value must parse as a Guid, because LoadData
        /// passes it to new Guid, which throws FormatException otherwise.
        /// </summary>
        public string Po_Key_Detail = string.Empty;
        public Mes_Po_Labor_Expense(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "Mes_Po_Labor_Expense", NoDanhMuc)
        {
            // LoadData runs here, before a caller can set Po_Key_Detail, so a filter set later
            // only applies if LoadData is called again.
            if (!isEmpty)
                LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Po_Key", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Po_Key_Detail", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Worker_Amount", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Data", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Effective", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Recd_Key", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PrY", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PrM", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Machine_Key", DbType.Guid, true));

            ExcludedFieldList = "24a870b5-d4b3-4539-ab15-d40d82b30191";
        }
        public override void LoadOtherDm()
        {
        }
        public override void LoadEmptyData()
        {
            string Sql = @"SELECT	New_ID()	As [IdField],
					Null		As	[Po_Key],
					Null		As	[Po_Key_Detail],
					Null		As	[Worker_Amount],
					Null		As	[Status_Data],
					Null		As	[Date_Effective],
					Null		As	[Description]
		    	FROM Fv000000(nolock) Where Code = @Code";
            DbCommand SqlComamnd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            GARRERIAMain.DbMain.LoadDataSet(SqlComamnd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            // The "1 = 1" lets the optional Po_Key_Detail condition be appended with a plain AND.
            string Sql = "SELECT * FROM Mes_Po_Labor_Expense(NOLOCK) WHERE 1 = 1 AND DELETED = 0  ";
            if (Po_Key_Detail!=string.Empty)
            {
                Sql += "  AND Po_Key_Detail =@Po_Key_Detail ";
            }

            DbCommand SqlComamnd = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
            if (Po_Key_Detail != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(SqlComamnd, "@Po_Key_Detail", DbType.Guid, new Guid(Po_Key_Detail));
            }
            GARRERIAMain.DbMain.LoadDataSet(SqlComamnd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Only rows in the Added state count, and Distinct keeps each order key once. For
            // example, three new rows for orders A, A and B give "A,B". Field<Guid> throws if a
            // new row's Po_Key is DBNull.
            string Id = String.Join(",", DataTable.AsEnumerable().Where(p => p.RowState == DataRowState.Added).Select(p => p.Field<Guid>("Po_Key")).Distinct());
            Mes_Po_Detail Mes_Po_Detail = new Mes_Po_Detail(GARRERIAMain, false, false);
            // The procedure gets the key column, a FROM clause whose OUTER APPLY adds the first
            // matching Mes_Recd row with its product name, and a WHERE that splits @Po_Key_List on
            // commas. It also gets a column list that exposes Po_Key_Detail under this object's
            // IdField. The doubled quotes become single quotes inside the procedure's SQL text.
            string SqlCm = "Exec Mes_Po_Detail_GetList @Key = '" + Mes_Po_Detail.TableName
                        + ".Po_Key_Detail', @FormSql = '" + Mes_Po_Detail.TableName
                        + @"(Nolock) Mes1
                                                            Outer Apply
                                                            (
	                                                            Select	top 1 RecDate,RecNum,b.ProdName,Quantity1Pro,Espec
	                                                            From	Mes_Recd 	 (Nolock) a
			                                                            inner join	mgsp000000	 (Nolock) b	ON a.ProdKey = b.ProdKey
	                                                            Where	Mes1.Recd_Key = a.Recd_key
                                                            ) Betonr', @SqlWhere = '" + Mes_Po_Detail.TableName
                        + ".Po_Key In (Select Value From String_Split(@Po_Key_List, '',''))', @NewColumn = 'Mes1.Po_Key_Detail as " + IdField
                        + ",Betonr.*', @Status_Data = '" + Mes_Status.WAITTING
                        + "'";

            DbCommand SqlComamndID = GARRERIAMain.DbMain.GetSqlStringCommand(SqlCm);
            GARRERIAMain.DbMain.AddInParameter(SqlComamndID, "@Po_Key_List", DbType.String, Id);
            // The rows land in Mes_Po_Detail's own DataSet and table name, which the loop and
            // UpdateData read.
            GARRERIAMain.DbMain.LoadDataSet(SqlComamndID, Mes_Po_Detail.DataSet, Mes_Po_Detail.TableName);

            foreach (DataRow dr in Mes_Po_Detail.DataSet.Tables[Mes_Po_Detail.TableName].Rows)
            {
                dr["Status_Data"] = Mes_Status.PROCESSED;
                // EndEdit commits the pending Status_Data change on each row before the save.
                dr.EndEdit();
            }
            // The status change is written through Mes_Po_Detail's own update, separately from
            // this object's rows.
            Mes_Po_Detail.UpdateData();
        }

    }
}
